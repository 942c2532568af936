using System;
namespace NCLiteUI.Code.TeachIn
{
    using ImageResource;
    using GlobalResource;
    using NCLiteCore;
    using NCLiteCore.Commands;
    using Kinematics;
    using Utilities;
    using Utility.NC.Metrology;
    using Garrolor.Software.NCGage.HelperLib;
    using HelperLib.Constant;
    using System.Windows;
    using GraphicHelpControl;


    /// <summary>
    /// Rotary-axis sphere finding whose result goes to wrist-head calibration instead of
    /// rotary-table calibration.
    /// </summary>
    public class CTeachInSphereForWrist : CTeachInSphereTool
    {

        #region Constructor
            /// <summary>
            /// Constructor
            /// </summary>           
            public CTeachInSphereForWrist(CommandFeature ffcmd, MeasureFeature bf)
                : base(ffcmd, bf)
            {
                m_helpContent = @"Start.htm#Find_Sphere_Artifact_for_Rotary_Axes_Cal";
            }
        #endregion

        #region Virtual/Protected Function

            /// <summary>
            /// The form values and the counter name are handed over while this feature still
            /// exists; then it closes and returns, and the parent window is shown again only after
            /// the return has restored the parent's learning command.
            /// </summary>
            protected override void AfterLearnCompleted()
            {
                String SelectCounter = GlobalConstParameters.CounterName;
                (m_currentFeature as NCLiteUI.Code.Calibration.CWristHeadCalibration).UpdateSphereTool(
                    (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Center, (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Vector, 
                    (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_Diameter, (m_frm as NCLiteUI.Forms.TeachInTransform.TeachInSphere).SphereTool_TableAngle, SelectCounter);
                baseCode p = PressReturn();
                m_currentFeature.ShowWindow(true);
                OpenNewFormNotify(p);
            }
        #endregion
    }
}
