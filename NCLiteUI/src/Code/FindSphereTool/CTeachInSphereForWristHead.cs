/*
 * Drives the teach-in screen that locates a sphere artifact on a machine with a wrist head, using
 * a TeachInSphereForWrist form and a TeachInSphereForWrist command. Learning follows the base
 * flow: points are read, the command measures, and when motion finishes the measured center, stem
 * vector and rotary angles are written into the form. Button states are recomputed from the
 * command's learn progress and motion state each time TriggerUI runs. Confirming copies the
 * center, nominal diameter and angles, returns to the parent, and then hands them with the counter
 * name to the parent sphere calibration feature.
 */
using System;
using System.Collections.Generic;
using System.Windows;


namespace NCLiteUI.Code.FindSphereTool
{
    using ImageResource;
    using GlobalResource;
    using NCLiteCore;
    using NCLiteCore.Commands;
    using NCLiteCore.Commands.FindSphereTool;
    using Kinematics;
    using Utilities;
    using Utility.NC.Metrology;
    using Garrolor.Software.NCGage.HelperLib;
    using HelperLib.Constant;
    using NCLiteUI.Code;
    using NCLiteUI.Code.TeachIn;
    using NCLiteUI.Forms.FindSphereTool;

    /// <summary>
    /// For compute Sphere Tool Center of joint axes
    /// </summary>
    public class CTeachInSphereForWristHead : CTeachInBase
    {
 
        #region Field
            /// <summary>
            /// Every axis the machine manager reports, captured once in the constructor and passed
            /// to the form each time it is shown.
            /// </summary>
            private AxisDef[] m_axisFieldList;
            private MachineManager m_MachineManager;


        #endregion

        #region Constructor

            public CTeachInSphereForWristHead(CommandFeature ffcmd, MeasureFeature bf)
            : base(ffcmd, bf)
            {
                // Fixes the command type; CreateCommand builds this same type explicitly.
                m_cmdType = CommandType.TeachInSphereForWrist;
                this.m_bValueMode = false;
                m_helpContent = @"Start.htm#Find_Sphere_Artifact_for_Rotary_Axes_Cal";

                m_MachineManager = Core.MachineManager;
                m_axisFieldList = m_MachineManager.Axes;

                // Turns on the first entry of the inherited face status list.
                m_FaceStatusList[0].Enabled = true;
            }

        #endregion

        #region Virtual/Protected Function

            /// <summary>
            /// Unlike the base version, this does not copy FeatureFrameType from the source
            /// command, so the new command keeps its own frame type.
            /// </summary>
            protected override CommandFeature CreateCommandWork(CommandType type, bool isInsertedCommand)
            {
                ProgramsManager pgm = ProgramsManager;
                m_command = pgm.CreateCommand(type, false/*QueryEcho*/, isInsertedCommand, Core.TipManager.GetCurrentOrientationTip()) as CommandFeature;
                // Registering the command as the learning command is undone in PressReturn of the
                // base flow, which hands that role back to the parent's command.
                pgm.LearningCommand = m_command;

                InitGraphicHelp(m_command.Type, m_Face);
                return m_command;
            }

            protected override void FindHelp()
            {
                ShowHelp();
            }

            /// <summary>
            /// The base call first stores face, prehit and search distances; the nominal diameter
            /// is then read from the wrist form, so m_frm must be a TeachInSphereForWrist here.
            /// </summary>
            public override bool UpdateCommand(bool isPropertyOnly)
            {
                base.UpdateCommand(isPropertyOnly);
                m_command.NominalDiameter = (m_frm as TeachInSphereForWrist).SphereTool_Diameter;
                return true;
            }
        #endregion

        #region Virtual Function

            public override void ShowForm(baseCode parent)
            {
                // A new form is made only when none exists or its window handle was never created,
                // so reopening reuses a live form and its entered values.
                if (m_frm == null || !m_frm.IsHandleCreated)
                {
                    m_frm = new TeachInSphereForWrist();
                    CreateFormEvent();
                }

                (m_frm as TeachInSphereForWrist).EnableAxes(m_axisFieldList);

                // Axes are enabled before the base call, which then copies the global search and
                // prehit distances into the form; inputs are validated only after the form is
                // visible.
                base.ShowForm(parent);
                m_frm.Show();

                m_frm.ValidateInputs(true);
            }

            public override Command CreateCommand(bool isInsertedCommand)
            {
                return CreateCommandWork(CommandType.TeachInSphereForWrist, isInsertedCommand);
            }

            /// <summary>
            /// Every button starts disabled and only Help and Return are switched back on, so when
            /// the form is not live the screen offers just those two.
            /// </summary>
            protected override void TriggerUI()
            {
                Program currentProgram = ProgramsManager.GetCurrentProgram();
                CommandFeature comm = m_command;

                SetAllButtonsEnabled(false);
                searchButtonBy(eButtonNames.Help.ToString()).Enabled = true;
                EnableButton(eButtonNames.Return.ToString(), true);

                // Ends up false when motion is under way or when Remove or Cancel is available,
                // and then the form's input controls are locked.
                bool flags = true;
                if (comm != null && m_frm != null && m_frm.IsHandleCreated)
                {
                    searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = comm.ShowRemoveButton;
                    searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = m_frm.IsParametersReady && this.IsCLPOK() && comm.ShowTriggerButton;
                    searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = comm.ShowCancelButton;
                    searchButtonBy(eButtonNames.NewAngle.ToString()).Enabled = false;

                    // Example: with 5 of 5 points learned, Start is enabled only when the
                    // parameters are ready and Return is disabled; below that count the
                    // learn-completed flag chooses the branch.
                    if (comm.CurrentLearnPoint == comm.TotalLearnPoints)
                    {
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = this.IsCLPOK() && m_frm.IsParametersReady;
                        this.EnableButton(eButtonNames.Return.ToString(), false);
                    }
                    else
                    {
                        if (comm.IsLearnCompleted)
                        {
                            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = this.IsCLPOK() && m_frm.IsParametersReady;
                            this.EnableButton(eButtonNames.Return.ToString(), false);

                            searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Setup_applyChanges_96;
                            // Only after learning completes does New angle become available, and
                            // Start switches to the apply-changes icon.
                            searchButtonBy(eButtonNames.NewAngle.ToString()).Enabled = true;
                        }
                        else
                        {
                            searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                            this.EnableButton(eButtonNames.Return.ToString(), true);

                            searchButtonBy(eButtonNames.StartMeasure.ToString()).AddIcon = IconResource.Measure_startMeasure_96;
                        }
                    }

                    // While the probe moves or the monitor runs, Cancel is the only action left;
                    // this check and the Measuring check below are applied one after the other,
                    // not as alternatives.
                    if (comm.IsProbeMoving || this.IsMonitorStart || this.WaitForMonitorStart) //Move probe or long path after learning completed
                    {
                        flags = false;
                        searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.Cancel.ToString()).Enabled = true;
                        this.EnableButton(eButtonNames.Return.ToString(), false);
                    }
                    if (comm != null && comm.Status == CommandStatus.Measuring)
                    {
                        searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.ReadPoint.ToString()).Enabled = false;
                        searchButtonBy(eButtonNames.StartMeasure.ToString()).Enabled = false;
                        this.EnableButton(eButtonNames.Return.ToString(), false);
                    }

                    // The step guide is shown only while parameters are ready, learning is
                    // incomplete and no measurement runs; otherwise the current guide text stays.
                    if (m_frm.IsParametersReady && !comm.IsLearnCompleted && !(comm.Status == CommandStatus.Measuring))
                        this.GuideInfo = comm.GuideMessage;
                    if (searchButtonBy(eButtonNames.RemovePoint.ToString()).Enabled || searchButtonBy(eButtonNames.Cancel.ToString()).Enabled)
                    {
                        this.EnableButton(eButtonNames.Return.ToString(), false);
                        flags = false;
                    }
                    this.EnableUIControls(flags);
                    this.RefreshButtonLayout(false);
                }
            }

            /// <summary>
            /// The flag tells the reset whether the command had already completed; the cancel
            /// afterwards restores the form and command state.
            /// </summary>
            protected override void NewAngleOperation()
            {
                ChangeSphereToolFindCenterType(m_command.Status == CommandStatus.Completed); //clear all data and reset command
                CancelOperation();
            }

            /// <summary>
            /// Called from the base MotionDone after the learn-completed flag is set; UI refresh is
            /// paused while the form is written. The diameter is not written here; it comes from
            /// the form's own field.
            /// </summary>
            protected override void UpdateDoneInfo()
            {
                m_frm.NeedUpdateUI = false;
                GuideInfo = GlobalResource.StringRes.MSG_WRIST_SPHERE_TOOL_LEARNING_CONFIRM_RETURN;

                CommandTeachIn3DSphereWithWristHead comm = m_command as CommandTeachIn3DSphereWithWristHead;
                (m_frm as TeachInSphereForWrist).SphereTool_Center = m_command.ActualMeasurePoint;
                (m_frm as TeachInSphereForWrist).SphereTool_Vector = comm.StemVector;
                (m_frm as TeachInSphereForWrist).SphereTool_TableAngle = m_command.ActualABC;    
                
                m_frm.NeedUpdateUI = true;
                // May cancel and refresh the buttons, so it runs after the form values are in
                // place.
                UpdateButtonStatus();
            }

            /// <summary>
            /// The flag is set as soon as one of X, Y, Z differs from negative infinity. Only when
            /// all three are negative infinity, meaning no center was measured, is the operation
            /// cancelled and the buttons refreshed.
            /// </summary>
            private void UpdateButtonStatus()
            {
                bool isNegativeInfinity = false;
                for (int i = 0; i < 3; i++)
                {
                    if (!m_command.ActualMeasurePoint[i].Equals(double.NegativeInfinity))
                    {
                        isNegativeInfinity = true;
                        break;
                    }
                }
                if (!isNegativeInfinity)
                {
                    CancelOperation();
                    TriggerUI();
                }
            }



            /// <summary>
            /// Center and angles are copied into new local arrays before PressReturn closes this
            /// feature; the parent's tool information is updated from those copies after the parent
            /// has been shown and notified.
            /// </summary>
            protected override void AfterLearnCompleted()
            {
                //Get Reference Position
                double[] tableAngle = new double[3];
                double[] spherecenter = new double[3];
                double diameter = m_command.NominalDiameter;
                m_command.ActualMeasurePoint.CopyTo(spherecenter, 0);
                m_command.ActualABC.CopyTo(tableAngle, 0);
                m_currentFeature.ShowWindow(true);
                baseCode p = PressReturn();
                // The counter name comes from global constants, not from this command.
                String SelectCounter = GlobalConstParameters.CounterName;

                OpenNewFormNotify(p);

                (m_currentFeature as Calibration.CSphereCalibration).UpdateToolInformation(spherecenter, diameter, tableAngle, SelectCounter);                
            }

            /// <summary>
            /// Replaces the base teardown sequence with CloseAndReturn and returns the window that
            /// should become active.
            /// </summary>
            protected override baseCode PressReturn()
            {
                baseCode p = CloseAndReturn(this);

                return p;
            }
            public override ancestorForm GetFormObject()
            {
                return m_frm;
            }
        #endregion
    }
}
