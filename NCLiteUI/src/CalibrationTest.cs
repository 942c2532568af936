/*
 * Runs the calibration test settings screen. When the screen is shown, tolerances are copied from
 * a CalibrationSetup into Form_CalTest. On Apply the form is validated, the values are written
 * back and saved to the user's settings file, and control returns to the previous screen. That
 * screen comes from CloseAndReturn and must be a CBaseCalibration, whose displayed test settings
 * are refreshed before OpenNewFormNotify reopens it. The setup object is held by reference, so
 * Apply changes the caller's instance in place. Return goes straight back without saving.
 */
using System.Linq;
using System.Windows.Forms;
using NCLiteUI.Code.Calibration;
using GlobalResource;
using ImageResource;
using Utilities.EventArgs;
using HelperLib.Constant;

namespace NCLiteUI
{
    public class CalibrationTest : baseCode
    {
        #region private functions
        /// <summary>
        /// Error text goes to the form's status area and is dropped when the form is absent or its
        /// window handle is not yet created.
        /// </summary>
        protected override void ShowErrorMessage(ErrorReportArgs e)
        {
            if (GetFormObject() == null || !GetFormObject().IsHandleCreated)
                return;
            m_frm?.UpdateMachineStatusInfo(e.errmsg);
        }
        #endregion

        #region constructor and destructor
        public CalibrationTest(CalibrationSetup param)
        {
            m_frm = new Form_CalTest();
            m_calsetup = param;
            m_helpContent = @"start.htm#Calibration_Values_Test";
        }
        #endregion

        #region public method
        protected override void InitializeIcons()
        {
            // Three buttons in order: apply, help and return, each bound to a click method below.
            SetupFormIcons(new ButtonDefinition[]
            {
                new ButtonDefinition(eButtonNames.ApplyChange.ToString(),       IconResource.Setup_applyChanges_96, eButtonType.eConfirm,   StringRes.PCD_APPLY_CHANGES,    new ButtonDefinition.EventClick(ApplyChange_Click)),
                new ButtonDefinition(eButtonNames.Help.ToString(),              IconResource.HELP,                  eButtonType.eHelp,      string.Empty,                   new ButtonDefinition.EventClick(ViewHelp_Click)),
                new ButtonDefinition(eButtonNames.Return.ToString(),            IconResource.Return_96,             eButtonType.eReturn,    StringRes.PCD_RETURN,           new ButtonDefinition.EventClick(Return_Click))
            });

            CustomizeIcons();
        }

        private eEventType ApplyChange_Click()
        {
            // Only after validation passes does it write to m_calsetup, save, close and reopen the
            // previous screen. On failure nothing changes and this screen stays open.
            if (m_frm.ValidateInputs(true) == false)
            {
                return eEventType.eNone;
            }

            // since the inputs are validated, we will need to update the calibration setup
            m_calsetup.TipOffsetNominalTest      = m_frm.TipOffsetNominalTest;
            m_calsetup.TipOffsetTolerance       = m_frm.TipOffsetTolerance;
            m_calsetup.TipDiameterTolerance     = m_frm.ToleranceDiameter;
            m_calsetup.FormErrorTolerance       = m_frm.ToleranceF;

            // save to a file for record 
            m_calsetup.SaveFile(Utilities.NCGUtility.LocalUserPath + ConstantDef.PCD_CALIBRATION_TEST_SETTING_FILE);

            // return to the previous screen
            baseCode baseCode = CloseAndReturn(this);

            // update the setting on the previous screen on the fly
            (baseCode as CBaseCalibration).UpdateCalibrateTestSettingOnScreen();

            // open the new screen
            OpenNewFormNotify(baseCode);
            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            ShowHelp();

            return eEventType.eNone;
        }

        /// <summary>
        /// Leaves without validating or saving, so m_calsetup keeps its earlier values.
        /// </summary>
        protected override eEventType Return_Click()
        {
            baseCode baseCode = CloseAndReturn(this);
            OpenNewFormNotify(baseCode);
            return eEventType.eNone;
        }

        public override void ShowForm(baseCode parent)
        {
            // Base setup runs before the form is shown and filled.
            base.ShowForm(parent);

            m_frm.Show();

            // update controls with values from m_calsetup
            m_frm.TipOffsetNominalTest       = m_calsetup.TipOffsetNominalTest;
            m_frm.TipOffsetTolerance        = m_calsetup.TipOffsetTolerance;
            m_frm.ToleranceDiameter         = m_calsetup.TipDiameterTolerance;
            m_frm.ToleranceF                = m_calsetup.FormErrorTolerance;

            // The nominal diameter is shown from the setup but never copied back on Apply, and the
            // nominal form value is always shown as 0.0.
            m_frm.NominalDiameter           = m_calsetup.DiameterNominal;
            m_frm.NominalF                  = 0.0;

            // Starts the status area with the test guide text, which later errors replace through
            // ShowErrorMessage.
            m_frm.UpdateMachineStatusInfo(StringRes.MSG_CAL_TEST_GUIDE);
        }
        public override ancestorForm GetFormObject()
        {
            return m_frm;
        }
        /// <summary>
        /// Base cleanup runs first, then the form is closed and disposed.
        /// </summary>
        public override void Destroy()
        {
            BaseDestroy();
            if (m_frm != null) { m_frm.Close(); m_frm.Dispose(); }
        }
        #endregion

        #region private members
        private Form_CalTest m_frm = null;
        private CalibrationSetup m_calsetup = null;
        #endregion
    }
}
