/*
 * Runs the point measurement feature: it builds the work-face list, creates the PointFrm form and
 * moves the nominal and actual positions between that form and a CommandPoint. Choosing the skew
 * face, offered only when the tip calibration and the MeasureSkewedPoint license allow it,
 * switches the command type and creates a new command. A skewed point also carries either a
 * nominal normal vector or nominal vector angles, selected by the form's IsVectorUse. The vector
 * fields on the form are shown only for the skew face.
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
using Kinematics;
using LicenseModelLib;

namespace NCLiteUI.Code.Measure
{
    /// <summary>
    /// Unlike the plane command, switching to or from the skew face here replaces the underlying
    /// command object with one of a different type.
    /// </summary>
    public class CMeasure_Point : FeatureCommand
    {
        #region Initialization

        /// <summary>
        /// constructor
        /// </summary>
        public CMeasure_Point() : base()
        {
            // Starts as a plain point measurement; UpdateToSkew changes this to eMeasureSkewPoint
            // when the skew face is chosen.
            m_cmdType = CommandType.eMeasurePoint;

            NCLiteCore.TipObject currentTip = NCLiteCore.Core.TipManager.GetCurrentOrientationTip();
            bool isSkewMeasureLicensed = false;
            // The skew face is added only when the orientation tip is not calibrated AutoOnly and
            // MeasureSkewedPoint is licensed at the current level; otherwise only the five axis
            // faces, indices 0 to 4, exist.
            if ((currentTip.TipCalType != CalType.AutoOnly) && LicenseCategory.Instance.IsLicensedFunction(eNCGFunctions.MeasureSkewedPoint, LicenseCategory.Instance.FunctionLevel))
            {
                m_FaceStatusList = new FaceAlignStruct[6];
                isSkewMeasureLicensed = true;
            }
            else
                m_FaceStatusList = new FaceAlignStruct[5];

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
            return GlobalResource.StringRes.PCD_TITLE_MEASURE_POINT;
        }

        public override Image getIcon()
        {
            return m_frm.getIconImage();
        }

        public override System.Windows.Forms.Control getForm()
        {
            return m_frm ;
        }

        public override void CreateForm()
        {
            if (m_frm == null || m_frm.IsHandleCreated == false)
            {
                m_frm = new PointFrm();
                CreateFeatureEvent(m_frm);
                CreateFormEvent();
            }
        }

        public override void ShowForm(baseCode pParent)
        {
            PointFrm pfrm = m_frm as PointFrm;
            base.ShowForm(pParent);
            pfrm.Show();
            pfrm.NeedUpdateUI = false;
            pfrm.ClearAllInput();
            UpdateStatusText(this);
            ShowParamters(pfrm);
            // Vector fields start hidden and are shown again further down only for a skew face.
            pfrm.ShowVectorAngles(false, false);
            if (this.EditingStatus == FormStatus.eEdit)
            {
                CommandPoint command = (CommandPoint)this.EditingCommand;
                if (command != null)
                {
                    // An edited CommandSkewedPoint forces the face to askew and loads its vector
                    // flag, angles and normal; any other point takes its face from the command.
                    CommandSkewedPoint skewedPointCommand = command as CommandSkewedPoint;
                    if (skewedPointCommand != null)
                    {
                        this.m_Face = MeasurementFace.askew;
                        pfrm.IsVectorUse = skewedPointCommand.IsVector;
                        pfrm.VectorAngles_Nominal = skewedPointCommand.NominalVectorAngles;
                        pfrm.Vector_Nominal = skewedPointCommand.NominalNormal;
                    }
                    else 
                    {
                        this.m_Face = command.Face;
                    }
                    pfrm.Comment = command.Comment;
                    pfrm.ChangeForMode(this.m_frmStatus);
                    pfrm.Position_Nominal = command.NominalMeasurePoint;
                    // The actual position is shown only when m_command has completed.
                    if (m_command.Status == CommandStatus.Completed)
                    {
                        pfrm.Position_Actual = command.ActualMeasurePoint;
                    }
                    setUseValueInCtrl(pfrm, true);
                    pfrm.SearchDistance = command.SearchDistance;
                    pfrm.PrehitDistance = command.PrehitDistance;
                    UpdateWorkFaceButtonIcon();
                    // Shows the vector fields only for the skew face, in vector or angle form
                    // according to IsVectorUse.
                    pfrm.ShowVectorAngles(this.m_Face == MeasurementFace.askew, pfrm.IsVectorUse);
                }
            }
            pfrm.NeedUpdateUI = true;
        }

        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }


        /// <summary>
        /// The nominal position is written only when more than properties are updated; the face is
        /// set after CommonUpdateCommand, and the method always returns true.
        /// </summary>
        public override bool UpdateCommand(bool isPropertyOnly)
        {
            ProgramsManager pManger = this.ProgramsManager;
            CommandPoint point = m_command as CommandPoint;
            PointFrm frm = m_frm as PointFrm;
            pManger.LearningCommand = point;
            if (!isPropertyOnly)
            {
                point.NominalMeasurePoint = frm.Position_Nominal;
            }
            CommonUpdateCommand(m_frm, point);
            point.Face = m_Face;
            // On the skew face the command is expected to be a CommandSkewedPoint, as UpdateToSkew
            // creates it.
            if (m_Face == MeasurementFace.askew)
            {
                (point as CommandSkewedPoint).IsVector = frm.IsVectorUse;
                // Only one of the two is written: the normal vector when IsVectorUse is set,
                // otherwise the vector angles.
                if(frm.IsVectorUse)
                    point.NominalNormal = frm.Vector_Nominal;
                else
                    point.NominalVectorAngles = frm.VectorAngles_Nominal;
            }
            return true;
        }

        public override void InsertSpecialButtonDefinition()
        {
            // Puts the work-face button first, with the icon for the current face alignment, and
            // routes its click to WorkFace_Click.
            InsertButtonDefinition(0, new ButtonDefinition(eButtonNames.WorkFace.ToString(), Global.get_WorkFaceIcon(globalManager.GetWorkFaceAlign(this.m_Face)), eButtonType.eCommon, GlobalResource.StringRes.PCD_TIP_FACE, new ButtonDefinition.EventClick(WorkFace_Click)));
        }

        protected override void LearnCompleted()
        {
            m_frm.NeedUpdateUI = false;
            double[] xyz = m_command.ActualMeasurePoint;
            (m_frm as PointFrm).Position_Actual = xyz;
            (m_frm as PointFrm).Position_Nominal = m_command.NominalMeasurePoint ;

            // Vector angles and normal are refreshed only for the skew point type, since only that
            // command carries them.
            if (m_cmdType == CommandType.eMeasureSkewPoint)
            {
                (m_frm as PointFrm).VectorAngles_Nominal = m_command.NominalVectorAngles;
                (m_frm as PointFrm).Vector_Nominal = m_command.NominalNormal;
            }

            m_frm.NeedUpdateUI = true;

            DoAfterLearnOrExecute();
            EnableUIControls(true);
            // After learning, keyboard focus goes back to the program tree view.
            programViewObj.TreeViewObj.SetFocus();
        }

        public override void UpdateParameters()
        {
            // Refreshes only the nominal position, and only with a live form handle and an
            // existing command.
            if (m_frm != null && m_frm.IsHandleCreated && m_command != null)
            {
                (m_frm as PointFrm).Position_Nominal = (m_command).NominalMeasurePoint;
            }
        }

        /// <summary>
        /// Overrides to do nothing, so no vector angle names are relabelled when the work face
        /// changes.
        /// </summary>
        public override void AdjustVectorAngleNamesByWorkFace()
        {
        }

        /// <summary>
        /// Shows or hides the vector fields, then recreates and restarts the command only when the
        /// type actually changes. For example, going from top to askew turns eMeasurePoint into
        /// eMeasureSkewPoint and creates a new command, while picking askew again only updates
        /// visibility.
        /// </summary>
        protected override void UpdateToSkew(bool isSkew)
        {
            (m_frm as PointFrm).ShowVectorAngles(isSkew, false);
            if (isSkew)
            {
                if (m_cmdType != CommandType.eMeasureSkewPoint)
                {
                    m_cmdType = CommandType.eMeasureSkewPoint;
                    // A new command of the new type replaces the current one, and learning then
                    // starts again on it.
                    CreateCommand(false);
                    m_command.StartLearn();
                    TriggerUI();
                }
            }
            else
            {
                if (m_cmdType != CommandType.eMeasurePoint)
                {
                    m_cmdType = CommandType.eMeasurePoint;
                    CreateCommand(false);
                    m_command.StartLearn();
                    TriggerUI();
                }
            }
        }
      #endregion
    }
}
