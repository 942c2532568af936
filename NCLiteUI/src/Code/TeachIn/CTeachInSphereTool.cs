/*
 * Runs the teach-in that locates a sphere artifact for rotary table calibration, reusing the base
 * learn flow with a TeachInSphere form and a TeachInSphereTool command. The form lists the axes of
 * the active kinematic model, and the button row has no face or new-angle buttons. When motion
 * finishes, the measured center, stem vector, measured diameter and table angles are written into
 * the form. Confirming passes those form values to the parent rotary table calibration and then
 * returns to it; CTeachInSphereForWrist reuses this class and sends them to a wrist head
 * calibration instead.
 */
using System.Collections.Generic;
using System.Linq;

namespace NCLiteUI.Code.TeachIn
{
    using ImageResource;
    using GlobalResource;
    using NCLiteCore;
    using NCLiteCore.Commands;
    using NCLiteCore.Commands.FindSphereTool;
    using NCLiteCore.Commands.TeachIn;
    using Kinematics;
    using Utilities;
    using Utility.NC.Metrology;
    using Garrolor.Software.NCGage.HelperLib;
    using HelperLib.Constant;
    using System.Windows;
    using GraphicHelpControl;

    // for rotary axes
    public class CTeachInSphereTool : CTeachInBase
    {

        #region Fields

            #endregion

        #region Constructor

            public CTeachInSphereTool(CommandFeature ffcmd, MeasureFeature bf)
                : base(ffcmd, bf)
            {
                // Fixes the command type that CreateCommand also uses.
                m_cmdType = CommandType.TeachInSphereTool;
                this.m_bValueMode = false;
                m_helpContent = @"Start.htm#Find_Sphere_Artifact_for_Rotary_Axes_Cal";
            }
        #endregion

        #region Virtual/Protected Function

            /// <summary>
            /// Called from the base WorkFace click handler.
            /// </summary>
            protected override void SelectMeasFace()
            {
                ChangeWorkFace();
            }      

            protected override void FindHelp()
            {
                ShowHelp();
            }

            /// <summary>
            /// Adds nothing beyond the base values of face, prehit and search distance.
            /// </summary>
            public override bool UpdateCommand(bool isPropertyOnly)
            {
                base.UpdateCommand(isPropertyOnly);
                return true;
            }
        #endregion

        #region Virtual Function
            /// <summary>
            /// initailize the workface and command Icons
            /// </summary>
            protected override void InitializeIcons()
            {
                GlobalManager gmgr = Core.GlobalManager;
                m_Face = gmgr.DefaultFace;
                CommandFeature comm = m_command;

                // No WorkFace or NewAngle buttons are built; the base TriggerUI tolerates the
                // missing WorkFace button through its null check.
                SetupFormIcons(new ButtonDefinition[]
                { 
                    new ButtonDefinition(eButtonNames.RemovePoint.ToString(),
                        IconResource.RemovePoint_74, eButtonType.eCommon,
                        StringRes.PCD_REMOVE_POINT, new ButtonDefinition.EventClick(RemovePoint_Click)),

                    new ButtonDefinition(eButtonNames.ReadPoint.ToString(),
                        IconResource.ReadPoint_74, eButtonType.eCommon,
                        StringRes.PCD_READ_POINT, new ButtonDefinition.EventClick(ReadPoint_Click)),

                    new ButtonDefinition(eButtonNames.StartMeasure.ToString(),
                        IconResource.Measure_startMeasure_96, eButtonType.eStart,
                        StringRes.PCD_EXECUTE_COMMAND, new ButtonDefinition.EventClick(StartMeasure_Click)),

                    new ButtonDefinition(eButtonNames.Cancel.ToString(),
                        IconResource.Program_cancel_96, eButtonType.eGrouped,
                        StringRes.PCD_CANCEL_ALL, new ButtonDefinition.EventClick(Cancel_Click)),

                    new ButtonDefinition(eButtonNames.Help.ToString(),
                        IconResource.HELP, eButtonType.eHelp,
                        string.Empty, new ButtonDefinition.EventClick(ViewHelp_Click)),

                    new ButtonDefinition(eButtonNames.Return.ToString(),
                        IconResource.Return_96, eButtonType.eReturn,
                        StringRes.PCD_RETURN, new ButtonDefinition.EventClick(Return_Click))
                });


                // Same learn-state tooltip rule as the base: confirm after learning, execute
                // before.
                if (comm != null && comm.IsLearnCompleted)
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_CONFIRM_UPDATE_WORKOFFSET;
                }
                else
                {
                    searchButtonBy(eButtonNames.StartMeasure.ToString()).ToolTip = StringRes.PCD_EXECUTE_COMMAND;
                }
                
                CustomizeIcons();
            }

            public override void ShowForm(baseCode parent)
            {
                // A form is created only if none exists or its handle was never created.
                if (m_frm == null || !m_frm.IsHandleCreated)
                {
                    m_frm = new NCLiteUI.Forms.TeachInTransform.TeachInSphere();
                    CreateFormEvent();
                }

                // Here the form is shown and UI refresh paused before axes are enabled and the
                // global distances are copied in by the base call.
                m_frm.Show();
                m_frm.NeedUpdateUI = false;

                MachineManager mmgr = Core.MachineManager;
                // Axes come from the active model's kinematic axes rather than from every machine
                // axis.
                List <AxisDef> axisList = mmgr.GetActiveModel().KinematicsAxes;

                (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).EnableAxes(axisList.ToArray()); 

                base.ShowForm(parent);
            }

            public override Command CreateCommand(bool isInsertedCommand)
            {
                return CreateCommandWork(CommandType.TeachInSphereTool, isInsertedCommand);
            }

            protected override void UpdateDoneInfo()
            {
                m_frm.NeedUpdateUI = false;

                // The command is cast to CommandTeachInSphereTool to read the stem vector and
                // measured diameter; UI refresh stays off while the four values are written.
                CommandTeachInSphereTool comm = m_command as CommandTeachInSphereTool;
                (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Center = m_command.ActualMeasurePoint;
                (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Vector = comm.StemVector;
                (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Diameter = comm.ActualDiameter;
                (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_TableAngle = m_command.ActualABC;

                m_frm.NeedUpdateUI = true;
            }

            /// <summary>
            /// Values are read back from the form, not the command, and handed to the parent as a
            /// rotary table calibration before this feature closes; the parent is shown after the
            /// return.
            /// </summary>
            protected override void AfterLearnCompleted()
            {
                (m_currentFeature as NCLiteUI.Code.Calibration.CRotTableCalibration).UpdateSphereTool(
                    (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Center, (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Vector, 
                    (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Diameter,
                    (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_TableAngle);

                baseCode p = PressReturn();

                m_currentFeature.ShowWindow(true);
                OpenNewFormNotify(p);
            }

            /// <summary>
            /// Replaces the base teardown with CloseAndReturn; the result is the window announced
            /// after return.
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
