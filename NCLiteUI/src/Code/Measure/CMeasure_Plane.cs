/*
 * Runs the plane measurement feature: it builds the list of work faces the user may pick, creates
 * the Plane form, and moves values between that form and the CommandPlane being learned or edited.
 * ShowForm fills the form from an edited command, UpdateCommand copies the form back into the
 * command, and LearnCompleted writes nominal and actual results back to the form. The measure
 * method picks which parameters are exchanged: PointPattern uses pattern length, width, rows and
 * points per row, and any other method uses point count and circle diameter. When the user changes
 * the method on the form, the measureMethodChanged callback pushes it into the command and
 * refreshes the graphic help.
 */
using NCLiteUI.Forms.Measure.Features;
using System.Drawing;
using System.Data;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Forms;
using Utilities;
using Utility.NC.Metrology;
using CommandType = Utility.NC.Metrology.CommandType;
using LicenseModelLib;

namespace NCLiteUI.Code.Measure
{
    /// <summary>
    /// the command for Mesure Plane
    /// </summary>
    public class CMeasure_Plane : FeatureCommand 
    {
        #region Initialization

        /// <summary>
        /// constructor
        /// </summary>
        public CMeasure_Plane() : base()
        {
            // Marks this command object as a planar measurement.
            m_cmdType = CommandType.eMeasurePlanar;  

            // The skew face is offered only when the current orientation tip is not calibrated
            // AutoOnly and the license grants MeasureSkewedPlane at the current function level;
            // the array length of 6 or 5 records that choice.
            NCLiteCore.TipObject currentTip = NCLiteCore.Core.TipManager.GetCurrentOrientationTip();
            bool isSkewMeasureLicensed = false;

            if ((currentTip.TipCalType != CalType.AutoOnly) && LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.MeasureSkewedPlane, LicenseCategory.Instance.FunctionLevel))
            {
                m_FaceStatusList = new FaceAlignStruct[6];
                isSkewMeasureLicensed = true;
            }
            else
                m_FaceStatusList = new FaceAlignStruct[5];

            // Indices 0 to 4 always hold top, left, right, bottom and rear, all enabled.
            m_FaceStatusList[0].Face = MeasurementFace.atop;
            m_FaceStatusList[0].Enabled = true;

            m_FaceStatusList[1].Face = MeasurementFace.aleft;
            m_FaceStatusList[1].Enabled = true;

            m_FaceStatusList[2].Face = MeasurementFace.aright;
            m_FaceStatusList[2].Enabled = true;

            m_FaceStatusList[3].Face = MeasurementFace.abottom;
            m_FaceStatusList[3].Enabled = true;

            m_FaceStatusList[4].Face = MeasurementFace.arear;
            m_FaceStatusList[4].Enabled = true;

            // Index 5 exists only in the six-element array, so it is filled only on the licensed
            // skew path.
            if (isSkewMeasureLicensed)
            {
                m_FaceStatusList[5].Face = MeasurementFace.askew;
                m_FaceStatusList[5].Enabled = true;
            }
        }

      #endregion

        #region Override CommandObject

        public override string getTitle()
        {
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_PLANE;
        }

        public override Image getIcon()
        {
            // Reads the icon from the form, so CreateForm must already have built m_frm.
            return m_frm.getIconImage();
        }

        public override System.Windows.Forms.Control getForm()
        {
            return m_frm ;
        }

        public override string getDefaultGuide() 
        {
            return "";
        }

        public override void CreateForm()
        {
            // A new form is built when none exists or its window handle has not been created, and
            // the feature and form events are then wired to that new instance.
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new Plane();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }
        }

        /// <summary>
        /// Connects the form's method-change callback to MeaureMethodChangedEvent, so a method
        /// switch on the form reaches this command.
        /// </summary>
        protected override void CreateMoreEvent()
        {
            (m_frm as Plane).measureMethodChanged = MeaureMethodChangedEvent;
        }

        public override void Destroy()
        {
            // Base teardown runs first, and then the callback is detached so the form no longer
            // calls into this command.
            base.Destroy();

            (m_frm as Plane).measureMethodChanged = null ;
        }

        /// <summary>
        /// Re-shows the option panel for the current value mode, copies the form's method into the
        /// command, switches the graphic help to that method, and then refreshes the UI.
        /// </summary>
        void MeaureMethodChangedEvent()
        {
            (m_frm as Plane).ShowOption(m_bValueMode);

            // No command may exist yet, and in that case only the form and graphic help are
            // updated.
            if (m_command != null)
            {
                (m_command as CommandPlane).MeasureMethod = (m_frm as Plane).MeasureMethod;
            }
            
            ChangeGraphicHelpPlaneMeasureMethod((m_frm as Plane).MeasureMethod);

            TriggerUI();
        }

        public override void EnableControlsForLearn(bool bEnabled)
        {
            m_frm.EnableControlsForLearn(bEnabled);
        }

        public override void ShowForm(baseCode pParent)
        {
            Plane pfrm = m_frm as Plane;
            base.ShowForm(pParent);
            pfrm.Show();
            // Suppresses form-driven updates while the fields are filled programmatically;
            // NeedUpdateUI is set back to true at the end of the method.
            pfrm.NeedUpdateUI = false;
            pfrm.ClearAllInput();
            UpdateStatusText(this);
            pfrm.ShowOption(m_bValueMode);
            ShowParamters(pfrm);
            if (this.EditingStatus == FormStatus.eEdit)
            {
                DoCommonEditWorkForShowForm();
                CommandPlane command = (CommandPlane)this.EditingCommand;
                if(command!=null)
                {
                    this.m_Face = command.Face;
                    UpdateWorkFaceButtonIcon();
                    AdjustVectorAngleNamesByWorkFace();
                    pfrm.XYZ = command.NominalMeasurePoint;
                    pfrm.NominalVectorAngles = command.NominalVectorAngles;
                    pfrm.MeasureMethod = command.MeasureMethod;
                    // Only the parameter set of the stored method is loaded into the form; the
                    // other set is left as ClearAllInput left it.
                    if (command.MeasureMethod == PlaneMeasureMethod.PointPattern)
                    {
                        pfrm.PatternLength = command.PatternLength;
                        pfrm.PatternWidth = command.PatternWidth;
                        pfrm.NumberOfRows = command.NumberLevels;
                        pfrm.PointsPerRow = command.PointsPerLevel;
                    }
                    else
                    {
                        pfrm.NumberOfPoints = command.PointsToMeasure;
                        pfrm.CircleDiameter = command.NominalDiameter;
                    }
                    // Actual point and angles are shown only when m_command has completed, since
                    // they come from a measurement.
                    if (m_command.Status == CommandStatus.Completed)
                    {
                        pfrm.XYZ_Actual = command.ActualMeasurePoint;
                        pfrm.ActualVectorAngles = command.ActualVectorAngles;
                    }
                    setUseValueInCtrl(pfrm,true);
                    // The local clearance plane height is loaded only when the command uses one;
                    // otherwise the option is just switched off.
                    if (command.LocalClearancePlaneInUse)
                    {
                        pfrm.UseLCP = true;
                        pfrm.LCPHeight = command.LocalClearancePlaneHeight;
                    }
                    else
                    {
                        pfrm.UseLCP = false;
                    }
                    pfrm.SearchDistance = command.SearchDistance;
                    pfrm.PrehitDistance = command.PrehitDistance;
                }               
            }
            else
            {
                // A new (non-edit) plane starts with the PointPattern method.
                pfrm.MeasureMethod = PlaneMeasureMethod.PointPattern;
            }
            pfrm.NeedUpdateUI = true;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }

        public override void AdjustVectorAngleNamesByWorkFace()
        {
            // The two angle labels depend on the current work face, m_Face, and are looked up from
            // it and handed to the form.
            string[] NameArrary = new string[2];
            NameArrary = Global.GetVectorAngleNamesFromWorkFace(m_Face);
            (m_frm as Plane).InitVectorAngleNames(NameArrary);
        }

        /// <summary>
        /// Works from m_Face rather than the flag: it stores the face in the command, rebuilds the
        /// learning steps for it and refreshes the UI.
        /// </summary>
        protected override void UpdateToSkew(bool isSkew)
        {
            (m_command as CommandPlane).Face = m_Face;
            (m_command as CommandPlane).SetLearningSteps();
            TriggerUI();
        }

        protected override void BacktoOriginal()
        {
            base.BacktoOriginal();
            // After the base restores the original state, the face is pushed into the command
            // again; the flag is true only when that face is askew.
            UpdateToSkew(m_Face == MeasurementFace.askew);
        }

        /// <summary>
        /// Nominal point and angles are copied only when more than properties are being updated;
        /// method, method parameters and face are always copied, and the method always returns
        /// true.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager pManger = this.ProgramsManager;
            CommandPlane command = (CommandPlane)m_command;
            pManger.LearningCommand = command;
            if (!isPropertyOnly)
            {
                command.NominalMeasurePoint = (m_frm as Plane).XYZ;
                command.NominalVectorAngles = (m_frm as Plane).NominalVectorAngles;
                // The normal is read from the command's NominalDirection through the Command base
                // type, after the new angles have been assigned.
                command.NominalNormal = ((Command)command).NominalDirection;
            }           
            command.MeasureMethod = (m_frm as Plane).MeasureMethod;
            // Only the parameter set of the chosen method is written; the other set keeps whatever
            // the command held.
            if (command.MeasureMethod == PlaneMeasureMethod.PointPattern)
            {
                command.PatternLength = (m_frm as Plane).PatternLength;
                command.PatternWidth = (m_frm as Plane).PatternWidth;
                command.NumberLevels = (m_frm as Plane).NumberOfRows;
                command.PointsPerLevel = (m_frm as Plane).PointsPerRow;
            }
            else
            {
                command.PointsToMeasure = (m_frm as Plane).NumberOfPoints;
                command.NominalDiameter = (m_frm as Plane).CircleDiameter;
            }
            command.Face = this.m_Face;
            CommonUpdateCommand(m_frm, command);
            return true;
        }

        public override void InsertSpecialButtonDefinition()
        {
            // Puts the work-face button first in the button list, with the icon for the current
            // face's alignment, and routes its click to WorkFace_Click.
            InsertButtonDefinition(0, new ButtonDefinition(eButtonNames.WorkFace.ToString(), Global.get_WorkFaceIcon(globalManager.GetWorkFaceAlign(this.m_Face)), eButtonType.eCommon, GlobalResource.StringRes.PCD_TIP_FACE, new ButtonDefinition.EventClick(WorkFace_Click)));          
        }

        protected override void LearnCompleted()
        {
            CommandPlane command = (CommandPlane)m_command;
            m_frm.NeedUpdateUI = false;

            (m_frm as Plane).XYZ = command.NominalMeasurePoint;
            (m_frm as Plane).XYZ_Actual = command.ActualMeasurePoint;
            (m_frm as Plane).NominalVectorAngles = command.NominalVectorAngles;
            (m_frm as Plane).ActualVectorAngles = command.ActualVectorAngles;
            // Branches on the form's method; only pattern length and width, or the circle
            // diameter, are refreshed, and rows and point counts are left unchanged.
            if ((m_frm as Plane).MeasureMethod == PlaneMeasureMethod.PointPattern)
            {
                (m_frm as Plane).PatternLength = command.PatternLength;
                (m_frm as Plane).PatternWidth = command.PatternWidth;
            }
            else
            {
                (m_frm as Plane).CircleDiameter = command.NominalDiameter;
            }
            m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            EnableUIControls(true);
        }

        public override void  UpdateParameters()
        {
 	        // Refreshes only when the form has a live handle and a command exists; just the
 	        // nominal point and angles are copied.
 	        if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                (m_frm as Plane).XYZ = (m_command as CommandPlane).NominalMeasurePoint;
                (m_frm as Plane).NominalVectorAngles = (m_command as CommandPlane).NominalVectorAngles;
            }
        }
      #endregion
    }
}
