/*
 * Drives the form that builds a concentricity result from two earlier program features. Loading
 * lists every command that supports concentricity; in edit mode, only commands placed before the
 * edited one are listed. In edit mode the stored pair is reselected and construction is forced.
 * Construction re-adds both selected features and asks the command to reset only when the pair has
 * changed. The nominal value travels between form and command, and the actual value is only shown.
 */
namespace NCLiteUI.Code.Construction
{
    using Forms.Construction;
    using NCLiteCore;
    using NCLiteCore.Commands;
    using NCLiteCore.Commands.ConstructedFeature;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using Utility.NC.Metrology;

    public class LocationConcentricity : ConstructFeature
    {
        public LocationConcentricity()
        {
            m_cmdType = CommandType.CMD_CONRES_CONCENTRICITY;
        }

        public override Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_MSG_CONCENTRICITY;
        }

        public override System.Windows.Forms.Control getForm()
        {
            return m_frm;
        }

        public override string getDefaultGuide()
        {
            return string.Empty;
        }

        public override bool IsFeatureCommand()
        {
            return true;
        }

        public override void CreateForm()
        {
            if (m_frm == null || !m_frm.IsHandleCreated)
            {
                m_frm = new Form_LocationConcentricity();
                var form = m_frm as Form_LocationConcentricity;
                CreateFormEvent();
            }
        }

        protected override void LoadFeatures()
        {
            var currProg = ProgramsManager.GetCurrentProgram();
            if (currProg == null)
            {
                return;
            }

            var cmdStrList = new List<string>();
            foreach (var cmd in currProg.CommandList)
            {
                // In edit mode a feature is offered only if its index is lower than the edited
                // command's, so a concentricity can reference only earlier features.
                if (cmd.IsSupportConcentricity())
                {
                    if (EditingStatus == FormStatus.eEdit)
                    {
                        if (currProg.GetCommandIndex(m_command) > currProg.GetCommandIndex(cmd))
                            cmdStrList.Add(cmd.DisplayName);
                    }
                    else
                        cmdStrList.Add(cmd.DisplayName);
                }
            }

            var form = m_frm as Form_LocationConcentricity;
            // Both pickers share the same candidate list, so both features come from the same set
            // of commands.
            form.FeatureList1 = cmdStrList;
            form.FeatureList2 = cmdStrList;

            if (EditingStatus == FormStatus.eEdit)
            {
                // The stored features are copied into two positional slots: slot 0 goes to the
                // first picker and slot 1 to the second. A null slot leaves its picker unselected.
                var cmds = new Command[2];
                ((m_command as ConstructCommand).CommandList).CopyTo(cmds, 0);
                m_frm.EnableFormLoading(true);
                foreach (var o in cmdStrList)
                {
                    if (cmds[0] != null && o == cmds[0].DisplayName)
                    {
                        form.SelectedValue1 = o;
                    }
                    if (cmds[1] != null && o == cmds[1].DisplayName)
                    {
                        form.SelectedValue2 = o;
                    }
                }
                m_frm.EnableFormLoading(false);
                // After the pair is restored silently inside the loading bracket, construction is
                // triggered explicitly so that the loaded values are computed.
                m_frm.ForceConstruct();
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            var form = m_frm as Form_LocationConcentricity;
            base.ShowForm(pParent);
            form.Show();
            form.NeedUpdateUI = false;
            form.ClearAllInput();
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                BackUpCommand();
                // In edit mode the stored nominal and actual values are loaded after the common
                // edit work and the command backup.
                LoadFeatureInfo();
            }
            form.NeedUpdateUI = true;
        }

        protected override bool CreateFeature()
        {
            if (m_command is CommandConcentricity cmd)
            {
                var cmd1Name = (m_frm as Form_LocationConcentricity).SelectedValue1;
                var cmd2Name = (m_frm as Form_LocationConcentricity).SelectedValue2;
                // A reset is requested only when the selected pair differs from the stored one.
                // For example, stored A/B with selections A/B gives false; changing the second
                // selection to C gives true.
                var needReset = !(cmd.FirstCommand != null && cmd.SecondCommand != null
                                                           && cmd.FirstCommand.DisplayName == cmd1Name
                                                           && cmd.SecondCommand.DisplayName == cmd2Name);
                cmd.ClearFeatures();
                cmd.AddFeature(cmd1Name);
                cmd.AddFeature(cmd2Name);

                if (cmd.Construct(needReset))
                {
                    return true;
                }
            }

            return false;
        }

        protected override void LoadFeatureInfo()
        {
            base.LoadFeatureInfo();
            var frm = m_frm as Form_LocationConcentricity;
            var cmd = m_command as CommandConcentricity;
            if (frm != null && cmd != null)
            {
                frm.NominalConcentricity = cmd.NominalConcentricity;
                // The actual concentricity is only shown here; `UpdateCommand` writes back only
                // the nominal value.
                frm.ActualConcentricity = cmd.ActualConcentricity;
            }
        }

        protected override void InitializeCustomControl()
        {
            LoadFeatures();
            if (isNeedGraphicHelp())
            {
                AddGraphicHelp(m_FeatFrame.GraphicHelpPictureBox);
            }
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            var cmd = m_command as CommandConcentricity;
            cmd.NominalConcentricity = (m_frm as Form_LocationConcentricity).NominalConcentricity;
            CommonUpdateCommand(cmd);
            return true;
        }

        protected override void AddGraphicHelp(System.Windows.Forms.PictureBox picbox)
        {
            drawViewConstruct1 = new Forms.GraphicHelp.ConstructConcentricityGraphicHelp();
            // The concentricity drawing must be assigned before the base setup. The initial draw
            // calls the base implementation directly, because the override below draws nothing.
            base.AddGraphicHelp(picbox);
            base.DrawConstructFeatureGraphicHelp(false);
        }

        protected override void DrawConstructFeatureGraphicHelp(bool metErrorClearAll)
        {

        }

        /// <summary>
        /// Refreshes the form's nominal field from the command, but only when the form handle
        /// exists and a command is set.
        /// </summary>
        public override void UpdateParameters()
        {
            if ((m_frm != null) && m_frm.IsHandleCreated)
            {
                if (m_command != null)
                {
                    (m_frm as Form_LocationConcentricity).NominalConcentricity = (m_command as CommandConcentricity).NominalConcentricity;
                }
            }
        }
    }
}
