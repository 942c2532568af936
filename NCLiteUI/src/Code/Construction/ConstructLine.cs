/*
 * ConstructLine builds a line from two point features chosen in Form_ConstructLine. LoadFeatures
 * fills both selection lists with point commands and preselects them. In edit mode it lists only
 * points earlier than the line, restores the line's own sources and forces a construction.
 * CreateFeature rebuilds the command's feature list from the two names and calls Construct.
 * LoadFeatureInfo and UpdateCommand move location and direction angles between the form and
 * CommandConstructLine. The graphic help is a ConstructLineGraphicHelp view, set up from the
 * command once it has two features.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteUI.Forms.Construction;
using Utility.NC.Metrology;
using Utilities;
using NCLiteCore;
using NCLiteCore.Commands;

namespace NCLiteUI.Code.Construction
{
    public class ConstructLine : ConstructFeature
    {
        public ConstructLine() : base()
        {
            m_cmdType = CommandType.eConstructedLine;
        }
        
        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_CONSTRUCT_LINE;
        }

        public override System.Drawing.Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override Control getForm()
        {
            return m_frm;
        }

        public override bool IsFeatureCommand()
        {
            return true;
        }

        public override void CreateForm()
        {
            // The form is recreated when missing or without a window handle; CreateFormEvent wires
            // its events.
            if ((m_frm == null) || (!m_frm.IsHandleCreated))
            {
                m_frm = new Form_ConstructLine();
                CreateFormEvent();
            }
        }
        
        protected override void InitializeCustomControl()
        {
            // Setting up the custom controls means reloading both feature lists.
            LoadFeatures();
        }

        protected override void LoadFeatures()
        {
            Form_ConstructLine frmbase = m_frm as Form_ConstructLine;

            frmbase.NameForFeatureList1 = GlobalResource.StringRes.FIRST_POINT_FEATURE;
            frmbase.NameForFeatureList2 = GlobalResource.StringRes.SECOND_POINT_FEATURE;

            NCLiteCore.Program pg = NCLiteCore.ProgramsManager.GetCurrentProgram();
            List<string> names = new List<string>();

            foreach (NCLiteCore.Commands.Command cmd in pg.CommandList)
            {
                if (cmd.BasicType == FeatureBasicType.ePoint)
                {
                    // In edit mode only points earlier in the program than this line are offered.
                    // For example, with the line at index 6, points at 2 and 4 are listed but one
                    // at 8 is not.
                    if (EditingStatus == FormStatus.eEdit)
                    {
                        CommandConstructLine ccl = m_command as CommandConstructLine;
                        if (pg.GetCommandIndex(ccl) > pg.GetCommandIndex(cmd))
                            names.Add(cmd.DisplayName);
                    }
                    else
                        names.Add(cmd.DisplayName);
                }
            }
            // Both lists get the same list instance.
            frmbase.FeatureList1 = names;
            frmbase.FeatureList2 = names;

            if (EditingStatus == FormStatus.eCreate)
            {
                if (names.Count > 0)
                {
                    // Preselects the first two points; with only one point, only the first list
                    // gets a selection.
                    frmbase.SelectedValue1 = names[0];
                    if (names.Count > 1)
                        frmbase.SelectedValue2 = names[1];
                }
                else
                {
                    // With no points, construction runs at once so it fails, clears the inputs and
                    // shows the command's message.
                    DoConstructionWorkEvent();
                }
            }
            else if (EditingStatus == FormStatus.eEdit)
            {
                // The first two source commands are copied into the array; missing ones stay null
                // and are skipped below.
                NCLiteCore.Commands.Command[] cmds = new NCLiteCore.Commands.Command[2];
                (m_command as ConstructCommand).CommandList.CopyTo(cmds, 0);

                // Both selections are restored while form loading is enabled, then ForceConstruct
                // constructs with them.
                m_frm.EnableFormLoading(true);
                if (cmds[0] != null)
                {
                    foreach (string strData in names)
                    {
                        // built commands' display name can be changed.
                        if (strData == cmds[0].DisplayName)
                        {
                            frmbase.SelectedValue1 = strData;
                            break;
                        }
                    }
                }
                if (cmds[1] != null)
                {
                    foreach (string strData in names)
                    {
                        // built commands' display name can be changed.
                        if (strData == cmds[1].DisplayName)
                        {
                            frmbase.SelectedValue2 = strData;
                            break;
                        }
                    }
                }
                m_frm.EnableFormLoading(false);
                m_frm.ForceConstruct();
            }

            TriggerUI();
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);
            Form_ConstructLine frm = m_frm as Form_ConstructLine;
            frm.Show();
            // UI updates are switched off while inputs are cleared and edit data is loaded, then
            // switched back on.
            frm.NeedUpdateUI = false;

            frm.ClearAllInput();
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                // The backup is taken before anything changes, so Return can restore the command
                // as it was.
                BackUpCommand();
                LoadFeatureInfo();            
            }
            frm.NeedUpdateUI = true;
        }
        
        protected override bool CreateFeature()
        {
            CommandConstructLine linecmd = m_command as CommandConstructLine;
            
            if (linecmd != null)
            {
                string name1 = (m_frm as Form_ConstructLine).SelectedValue1;
                string name2 = (m_frm as Form_ConstructLine).SelectedValue2;

                // True when either source is missing or either name differs from the current
                // sources. For example, current P1, P2 with selection P1, P2 gives false, and P2,
                // P1 gives true.
                bool isSwitchFeatureOrder = 
                    (linecmd.FirstCommand == null || linecmd.SecondCommand == null || linecmd.FirstCommand.DisplayName != name1) ||
                    (linecmd.SecondCommand.DisplayName != name2);

                // The feature list is rebuilt in selection order before construction.
                linecmd.ClearFeatures();
                linecmd.AddFeature(name1);
                linecmd.AddFeature(name2);

                // The result of Construct becomes m_bFeatureReady through DoConstructWork or the
                // Apply and Insert paths.
                if (linecmd.Construct(isSwitchFeatureOrder))
                {
                    return true;
                }
            }
            return false;
        }

        protected override void LoadFeatureInfo()
        {
            base.LoadFeatureInfo();
            CommandConstructLine cmd = m_command as CommandConstructLine;
            (m_frm as Form_ConstructLine).LocationNominal = cmd.NominalMeasurePoint;
            (m_frm as Form_ConstructLine).LocationActual = cmd.ActualMeasurePoint;
            (m_frm as Form_ConstructLine).VectorAnglesNominal = cmd.Nominal3DDirectionAngles;
            (m_frm as Form_ConstructLine).VectorAnglesActual = cmd.Actual3DDirectionAngles;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandConstructLine linecmd = m_command as CommandConstructLine;

            // Only nominal values are written back; actual values come from construction.
            linecmd.NominalMeasurePoint = (m_frm as Form_ConstructLine).LocationNominal;
            linecmd.Nominal3DDirectionAngles = (m_frm as Form_ConstructLine).VectorAnglesNominal;

            CommonUpdateCommand(linecmd);
            return true;
        }

        public override void UpdateParameters()
        {
            CommandConstructLine cmd = m_command as CommandConstructLine;
            // Called from the tolerance form's callback, so it skips the update when the form or
            // command is gone.
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                (m_frm as Form_ConstructLine).LocationNominal = cmd.NominalMeasurePoint;
                (m_frm as Form_ConstructLine).VectorAnglesNominal = cmd.Nominal3DDirectionAngles;
            }
        }

        protected override void AddGraphicHelp(PictureBox picbox)
        {
            // The view is created before the base attaches it to the picture box.
            drawViewConstruct1 = new NCLiteUI.Forms.GraphicHelp.ConstructLineGraphicHelp();
            base.AddGraphicHelp(picbox);
        }

        protected override void DrawConstructFeatureGraphicHelp(bool metErrorClearAll)
        {
            // With fewer than two features the method returns, so neither the view's setup nor the
            // base refresh runs.
            if (!metErrorClearAll)
            {
                CommandConstructLine cmdLnCtrl = m_command as CommandConstructLine;
                List<NCLiteCore.Commands.Command> list = cmdLnCtrl.Features;
                if (list.Count < 2) return;

                (drawViewConstruct1 as NCLiteUI.Forms.GraphicHelp.ConstructLineGraphicHelp).InitConstructLineGraphicHelp(cmdLnCtrl);
            }
            base.DrawConstructFeatureGraphicHelp(metErrorClearAll);
        }
    }
}
