/*
 * Runs the circle-construction screen. It builds a Form_ConstructCircle, fills its two lists with
 * the point features of the current program, and passes the chosen names to a
 * CommandConstructCircle, which builds the circle. In edit mode ShowForm backs up the command and
 * loads its nominal and actual values into the form. LoadFeatures also rebuilds the selected list
 * from the command's own CommandList and then forces a construct. UpdateCommand writes only the
 * nominal location and diameter back, so actual values flow only from the command to the form.
 */
using System;
using NCLiteUI.Forms.Construction;

using NCLiteCore;
using ImageResource;
using System.Windows.Forms;
using NCLiteCore.Commands;
using System.Collections.Generic;
using NCLiteCore.Commands.ConstructedFeature;
using Utilities;
using Utility.NC.Metrology;
using System.Drawing;


namespace NCLiteUI.Code.Construction
{
    public class ConstructCircle : ConstructFeature
    {
        public ConstructCircle()
            : base()
        {
            m_cmdType = CommandType.ConstructCircle;
        }

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_CONSTRUCT_CIRCLE;
        }
        public override Image getIcon()
        {
            return m_frm.getIconImage();
        }
        public override System.Windows.Forms.Control getForm()
        {
            return m_frm;
        }

        public override string getDefaultGuide()
        {
            return "";
        }

        public override bool IsFeatureCommand()
        {
            return true;
        }

        public override void CreateForm()
        {
            // The form is rebuilt when there is none or its window handle is gone, and
            // CreateFormEvent then attaches the events to the new instance.
            if (this.m_frm == null || !this.m_frm.IsHandleCreated)
            {
                m_frm = new Form_ConstructCircle();
                this.CreateFormEvent();
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            base.ShowForm(pParent);

            m_frm.Show();
            m_frm.ClearAllInput();

            Form_ConstructCircle frm = (this.m_frm as Form_ConstructCircle);

            // The form's update flag stays off while the stored command is loaded. It is set back
            // to true at the end for both create and edit.
            frm.NeedUpdateUI = false;
            if (EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                BackUpCommand();
                LoadFeatureInfo();
            }
            frm.NeedUpdateUI = true;
        }

        protected override bool CreateFeature()
        {
            CommandConstructCircle cmdCircle = (this.m_command as CommandConstructCircle);

            if (cmdCircle != null)
            {
                List<string> list = (this.m_frm as Form_ConstructCircle).FeatureList1;
                bool cleanFlag = false;
                // The flag is true when the command had no features, the counts differ, or any
                // name differs at the same position. For example, stored [P1,P2,P3] against
                // selected [P1,P3,P2] gives true, because order counts. The flag is passed to
                // Construct.
                if (cmdCircle.FeatureNames.Count == 0 || list.Count != cmdCircle.FeatureNames.Count)
                    cleanFlag = true;
                else
                {
                    for (int i = 0; i < cmdCircle.FeatureNames.Count; i++)
                    {
                        if (cmdCircle.FeatureNames[i] != list[i])
                            cleanFlag = true;
                    }
                }

                // The command's features are replaced wholesale, so afterwards their order matches
                // the form's selected list exactly.
                cmdCircle.ClearFeatures();

                foreach (string s in list)
                {
                    cmdCircle.AddFeature(s);
                }

                // The result is false both when m_command is not a CommandConstructCircle and when
                // Construct fails.
                if (cmdCircle.Construct(cleanFlag))
                {
                    return true;
                }
            }

            return false;
        }
        protected override void LoadFeatureInfo()
        {
            base.LoadFeatureInfo();

            Form_ConstructCircle frm = (this.m_frm as Form_ConstructCircle);
            CommandConstructCircle cmdCircle = this.m_command as CommandConstructCircle;

            // Both nominal and actual values are copied into the form here. UpdateCommand later
            // reads back only the nominal ones.
            frm.LocationNominal = cmdCircle.NominalMeasurePoint;
            frm.LocationActual = cmdCircle.ActualMeasurePoint;
            frm.DiameterNominal = cmdCircle.NominalDiameter;
            frm.DiameterActual = cmdCircle.ActualDiameter;

            frm.EnableAxisX(true);
            frm.EnableAxisY(true);
            frm.EnableAxisZ(true);
        }

        protected override void InitializeCustomControl()
        {
            (this.m_frm as Form_ConstructCircle).NameForFeatureList1 = GlobalResource.StringRes.SELECTED_FEATURES;
            (this.m_frm as Form_ConstructCircle).NameForFeatureList2 = GlobalResource.StringRes.ALL_POINT_FEATURES;
           
            // The list captions are set before LoadFeatures fills the lists.
            this.LoadFeatures();
        }

        protected override void LoadFeatures()
        {
            NCLiteCore.Program p = NCLiteCore.ProgramsManager.GetCurrentProgram();
            Form_ConstructCircle frm = (this.m_frm as Form_ConstructCircle);

            frm.ClearFeatureList1();
            // Passing true skips the circle-specific setup in DrawConstructFeatureGraphicHelp and
            // goes straight to the base redraw.
            DrawConstructFeatureGraphicHelp(true);

            List<Command> cmdlist = p.CommandList;
            List<Command> allclist = new List<Command>();

            foreach (Command c in cmdlist)
            {
                // Only commands whose BasicType is Point become candidates for the circle.
                if (c.BasicType == FeatureBasicType.Point)
                {
                    allclist.Add(c);
                }
            }

            List<string> strlist1 = new List<string>();
            List<string> strlist2 = new List<string>();

            foreach (Command c in allclist)
            {
                if (EditingStatus == FormStatus.eEdit)
                {
                    CommandConstructCircle nowCmd = (this.m_command as CommandConstructCircle);
                    // When editing, only points earlier in the program than this circle are
                    // offered. For example, with the circle at index 5, a point at index 7 is left
                    // out.
                    if (p.GetCommandIndex(nowCmd) > p.GetCommandIndex(c))
                        strlist2.Add(c.DisplayName);
                }
                else
                    strlist2.Add(c.DisplayName);
            }

            if (EditingStatus == FormStatus.eEdit)
            {
                int size = (this.m_command as CommandConstructCircle).CommandList.Count;

                // The construct's CommandList is copied to an array before it is walked.
                NCLiteCore.Commands.Command[] fl = new NCLiteCore.Commands.Command[size];
                (this.m_command as CommandConstructCircle).CommandList.CopyTo(fl, 0);

                m_frm.EnableFormLoading(true);
                foreach (Command c in fl)
                {
                    // Each stored input that is still a candidate moves from the available list to
                    // the selected list, keeping the construct's order. Stored inputs that are no
                    // longer eligible are dropped.
                    if (strlist2.IndexOf(c.DisplayName) >= 0)
                    {
                        strlist1.Add(c.DisplayName);
                        strlist2.Remove(c.DisplayName);
                    }
                }
                m_frm.EnableFormLoading(false);

                frm.FeatureList1 = strlist1;

                // ForceConstruct runs only after FeatureList1 holds the restored selection.
                m_frm.ForceConstruct();
            }
            frm.FeatureList2 = strlist2;
            // The first available point is preselected; when none are available, nothing is
            // selected.
            if (strlist2.Count > 0)
                frm.SelectedValue2 = strlist2[0];
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override bool UpdateCommand(bool isPropertyOnly)
        {
            CommandConstructCircle cmdCircle = (this.m_command as CommandConstructCircle);
            // Only the nominal location and diameter are written; the actual values are never
            // taken from the form.
            cmdCircle.NominalMeasurePoint = (this.m_frm as Form_ConstructCircle).LocationNominal;
            cmdCircle.NominalDiameter = (this.m_frm as Form_ConstructCircle).DiameterNominal;
            CommonUpdateCommand(cmdCircle);

            return true;
        }

        public override void UpdateParameters()
        {
            // The form is refreshed only when it exists with a live handle and a command is
            // attached.
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                ((Form_ConstructCircle)m_frm).LocationNominal = ((Command)m_command).NominalMeasurePoint;
                ((Form_ConstructCircle)m_frm).DiameterNominal = ((Command)m_command).NominalDiameter;
            }
        }

        protected override void AddGraphicHelp(PictureBox picbox)
        {
            // The circle helper is stored in drawViewConstruct1 before the base call runs.
            drawViewConstruct1 = new NCLiteUI.Forms.GraphicHelp.ConstructCircleGraphicHelp();
            base.AddGraphicHelp(picbox);
        }
        protected override void DrawConstructFeatureGraphicHelp(bool metErrorClearAll)
        {
            if (!metErrorClearAll)
            {
                CommandConstructCircle commandtemp = (this.m_command as CommandConstructCircle);
                List<Command> al = commandtemp.Features;
                // With fewer than three features the method returns before the base redraw, so the
                // previous drawing stays.
                if (al.Count < 3)
                    return;

                if (drawViewConstruct1 is NCLiteUI.Forms.GraphicHelp.ConstructCircleGraphicHelp)
                {
                    NCLiteUI.Forms.GraphicHelp.ConstructCircleGraphicHelp tempFeature = (NCLiteUI.Forms.GraphicHelp.ConstructCircleGraphicHelp)drawViewConstruct1;
                    tempFeature.InitConstructCircleGraphicHelp(commandtemp);
                }
            }
            base.DrawConstructFeatureGraphicHelp(metErrorClearAll);
        }
    }
}
