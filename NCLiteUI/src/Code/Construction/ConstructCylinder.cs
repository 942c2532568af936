/*
 * Lets the user build a cylinder from previously defined circle features. LoadFeatures fills two
 * name lists on Form_ConstructCylinder, one of available circles and one of selected circles.
 * CreateFeature copies the selected names into the CommandConstructCylinder and asks it to
 * construct, and LoadFeatureInfo shows the resulting nominal and actual location, diameter and
 * vector angles. UpdateCommand and UpdateParameters move nominal values between form and command
 * in opposite directions. In edit mode ShowForm backs up the command before loading it, and
 * LoadFeatures restores the command's earlier selection and forces a construction.
 */
using System;
using System.Collections.Generic;
using NCLiteUI.Forms.Construction;
using NCLiteCore.Commands.ConstructedFeature;
using System.Drawing;
using System.Windows.Forms;
using GlobalResource;
using Utilities;
using NCLiteUI.Forms;
using NCLiteUI.Forms.GraphicHelp;
using NCLiteCore.Commands;
using Utility.NC.Metrology;

namespace NCLiteUI.Code.Construction
{
    public class ConstructCylinder : ConstructFeature
    {
        public ConstructCylinder():base()
        {
            m_cmdType = CommandType.CBeamCon;
       
        }

        public override string getTitle() { return StringRes.PCD_TITLE_CONSTRUCT_CYLINDER; }
        public override Image getIcon() { return m_frm.getIconImage(); }
        public override Control getForm() { return m_frm; }
        public override string getDefaultGuide() { return ""; }
        public override bool IsFeatureCommand() { return true; }

        /// <summary>
        /// A new form is built when none exists or its window handle is not created; otherwise the
        /// existing form and its event wiring are reused.
        /// </summary>
        public override void CreateForm() 
        { 
            if(m_frm==null||!m_frm.IsHandleCreated)
            { 
                m_frm=new Form_ConstructCylinder(); 
                CreateFormEvent(); 
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);
            
            m_frm.Show();
            m_frm.ClearAllInput();

            Form_ConstructCylinder frm = m_frm as Form_ConstructCylinder;
            // NeedUpdateUI stays false while inputs are cleared and the edited command is loaded,
            // and is set back to true at the end.
            frm.NeedUpdateUI = false;
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                // The command is backed up before LoadFeatureInfo fills the form from it.
                BackUpCommand();
                LoadFeatureInfo();
            }

            frm.NeedUpdateUI = true;
        }

        



        protected override bool CreateFeature()
        {
            CommandConstructCylinder cmd = m_command as CommandConstructCylinder;
            // m_command must be a CommandConstructCylinder; any other type skips construction and
            // the method returns false.
            if (cmd != null)
            {
                List<string> list = (m_frm as Form_ConstructCylinder).FeatureList1;
                // bCompare becomes true when the selection differs from what the command held: the
                // command has no features yet, the counts differ, or any name differs at the same
                // position. For example, a command holding [C1, C2] compared against the list [C2,
                // C1] sets it, because order counts.
                bool bCompare = false;

                if (cmd.FeatureNames.Count == 0 || list.Count != cmd.FeatureNames.Count)
                    bCompare = true;
                else
                {
                    for (int i = 0; i < cmd.FeatureNames.Count; i++)
                    {
                        if (cmd.FeatureNames[i] != list[i])
                            bCompare = true;
                    }
                }
                // The command's feature list is replaced wholesale by the form's selection in list
                // order, whether or not it changed.
                cmd.ClearFeatures();
                foreach (string s in list)
                {
                    cmd.AddFeature(s);
                }

                if (cmd.Construct(bCompare))
                {
                    return true;
                }
            }

            return false;
        }
        protected override void LoadFeatureInfo()
        {
            base.LoadFeatureInfo();
            Form_ConstructCylinder frm = (m_frm as Form_ConstructCylinder);
            CommandConstructCylinder cmd = m_command as CommandConstructCylinder;

            // Both nominal and actual results are shown after loading, and all three axis inputs
            // are enabled.
            frm.LocationNominal = cmd.NominalMeasurePoint;
            frm.LocationActual = cmd.ActualMeasurePoint;
            frm.DiameterNominal = cmd.NominalDiameter;
            frm.DiameterActual = cmd.ActualDiameter;

            frm.NominalVectorAngles = cmd.NominalVectorAngles;
            frm.ActualVectorAngles = cmd.ActualVectorAngles;

            frm.EnableAxisX(true);
            frm.EnableAxisY(true);
            frm.EnableAxisZ(true);
        }
        protected override void InitializeCustomControl()
        {
            (m_frm as Form_ConstructCylinder).NameForFeatureList1 = StringRes.SELECTED_FEATURES;
            (m_frm as Form_ConstructCylinder).NameForFeatureList2 = StringRes.ALL_CIRCLE_FEATURES;
            // LoadFeatures runs after the two list captions are set.
            LoadFeatures();
        }

        

        public override bool isNeedGraphicHelp()
        {
            return false;
        }
        protected override void LoadFeatures()
        {
            NCLiteCore.Program program = NCLiteCore.ProgramsManager.GetCurrentProgram();
            Form_ConstructCylinder frm = (m_frm as Form_ConstructCylinder);
            frm.ClearFeatureList1();

            List<NCLiteCore.Commands.Command> ListFeatures = new List<NCLiteCore.Commands.Command>();

            // Only circles (bore, boss, shaft and constructed) are offered as source features.
            foreach (NCLiteCore.Commands.Command cmd in program.CommandList)
            {
                if (cmd.Type == CommandType.CRefCXY ||
                      cmd.Type == CommandType.CCircle ||
                      cmd.Type == CommandType.CArc || cmd.Type == CommandType.COuAir)
                {
                    ListFeatures.Add(cmd);
                }
            }


            List<string> list1, list2;
            list1 = new List<string>();
            list2 = new List<string>();
            foreach (NCLiteCore.Commands.Command cmd in ListFeatures)
            {
                if (EditingStatus == FormStatus.eEdit)
                {
                    CommandConstructCylinder bef = m_command as CommandConstructCylinder;
                    // In edit mode only circles placed before the edited command in the program
                    // are offered, so the cylinder can only use features that precede it; in
                    // create mode every matching circle is offered.
                    if (program.GetCommandIndex(bef) > program.GetCommandIndex(cmd))
                        list2.Add(cmd.DisplayName);
                }
                else
                    list2.Add(cmd.DisplayName);
            }

            // The command's saved features are moved from the available list into the selected
            // list in the command's own order. Names that are no longer available are dropped, for
            // example a circle now placed after the command. Form loading mode brackets the moves,
            // and ForceConstruct runs once the selection is in place.
            if (EditingStatus == FormStatus.eEdit)
            {
                int n = (m_command as ConstructCommand).CommandList.Count;
                // The loop walks an array copy of the command's list.
                NCLiteCore.Commands.Command[] cc = new NCLiteCore.Commands.Command[n];
                (m_command as ConstructCommand).CommandList.CopyTo(cc, 0);

                m_frm.EnableFormLoading(true);
                foreach (NCLiteCore.Commands.Command cmd in cc)
                {
                    if (list2.IndexOf(cmd.DisplayName) >= 0)
                    {
                        list1.Add(cmd.DisplayName);
                        list2.Remove(cmd.DisplayName);
                    }
                }
                m_frm.EnableFormLoading(false);
                frm.FeatureList1 = list1;
                m_frm.ForceConstruct();
            }
            frm.FeatureList2 = list2;
            // The first available circle is preselected when any remain.
            if (list2.Count > 0)
                frm.SelectedValue2 = list2[0];
        }
        public override ancestorForm GetFormObject() { return m_frm; }
        
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandConstructCylinder cmd = m_command as CommandConstructCylinder;
            // Only nominal values go back to the command; actual values stay as construction
            // produced them.
            cmd.NominalMeasurePoint = (m_frm as Form_ConstructCylinder).LocationNominal;
            cmd.NominalDiameter = (m_frm as Form_ConstructCylinder).DiameterNominal;
            cmd.NominalVectorAngles = (m_frm as Form_ConstructCylinder).NominalVectorAngles;
            CommonUpdateCommand(cmd);
            return true;
        }

        public override void UpdateParameters()
        {
            // Does nothing until the form has a live handle and a command exists; then nominal
            // location, diameter and vector angles are pushed from the command to the form.
            if (m_frm != null && m_frm.IsHandleCreated && m_command!=null)
            {
               (m_frm as Form_ConstructCylinder).LocationNominal = m_command.NominalMeasurePoint;
                (m_frm as Form_ConstructCylinder).DiameterNominal = m_command.NominalDiameter;
                (m_frm as Form_ConstructCylinder).NominalVectorAngles = (m_command as CommandConstructCylinder).NominalVectorAngles;

            }

        }
        protected override void AddGraphicHelp(PictureBox picbox)
        {
            // The cylinder drawing helper is assigned before the base registers the picture box
            // and the construct graphic is drawn.
            drawViewConstruct1 = new ConstructCylinderGraphicHelp();
            base.AddGraphicHelp(picbox);

            base.DrawConstructFeatureGraphicHelp(false);
        }
        
    }
}
