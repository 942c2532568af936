/*
 * Runs the screen that writes rotary calibration values into the control's macro variables. The
 * form reports edits through UIChanged, which refreshes the status message and the enabled state
 * of ApplyChange. ApplyChange_Click checks every target variable address with MachineManager,
 * writes all values in one block, then closes and returns to the previous screen. Return closes
 * without writing.
 */
using System.Windows.Forms;
using NCLiteUI;
using NCLiteUI.Forms;
using Utility.NC.Metrology;
using NCLiteCore;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Code;
using System.Collections;
using System.Collections.Generic;
using static Utilities.NCGUtility;
using NCLiteUI.Forms.Calibration;
using LicenseModelLib;
using Utilities;
using HelperLib.Constant;
using ImageResource;
using GlobalResource;
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteUI.Code.Calibration
{
    public class WriteCalibrationDataToControl : baseCode
    {
        #region private variables

        /// <summary>
        /// calibration setting form controller
        /// </summary>
        private Form_WriteCalibrationDataToControl m_frm = new Form_WriteCalibrationDataToControl();

        #endregion  private variables

        /// <summary>
        /// main function
        /// </summary>
        public WriteCalibrationDataToControl()
        {
            this.m_helpContent = "start.htm#Write_Rotary_Calibration_Data_To_Control";
        }

        /// <summary>
        /// show the form
        /// </summary>
        /// <param name="pParent">back to</param>
        public override void ShowForm(baseCode pParent)
        {
            // The change callback is hooked before the form is shown, so every change the form
            // reports afterwards refreshes the message and buttons.
            this.m_frm.UIChanged = new ancestorForm.Invokingdelegate(this.UIChanged);

            base.ShowForm(pParent);
            this.m_frm.Show();
            
            // Runs once after showing, so the message and the ApplyChange state match the initial
            // values.
            this.UpdateButtonStatus();
        }

        private void UpdateButtonStatus()
        {
            // CheckValid only chooses between the confirm-to-write and value-required messages;
            // TriggerUI gates the button separately with CheckNominalAvailable.
            if (this.m_frm.CheckValid())
                this.m_frm.UpdateMachineStatusInfo(StringRes.MSG_CONFIRM_ROT_DATA_TO_WRITE);
            else
                this.m_frm.UpdateMachineStatusInfo(StringRes.MSG_INPUT_VALUE_REQUIRED);
            this.TriggerUI();
        }

        private void UIChanged()
        {
            this.UpdateButtonStatus();
        }

        /// <summary>
        /// Get this form
        /// </summary>
        /// <returns>this form</returns>
        public override ancestorForm GetFormObject()
        {
            return this.m_frm;
        }

        /// <summary>
        /// Destroy 
        /// </summary>
        public override void Destroy()
        {
            if (this.m_frm != null)
            {
                this.m_frm.Close();
            }
        }

        /// <summary>
        /// initialize the icons
        /// </summary>
        protected override void InitializeIcons()
        {
            SetupFormIcons(new ButtonDefinition[]
               {
                   new ButtonDefinition(eButtonNames.ApplyChange.ToString(), IconResource.Setup_applyChanges_96, eButtonType.eVariant | eButtonType.eCommon, StringRes.PCD_CONFIRM, new ButtonDefinition.EventClick(this.ApplyChange_Click)),
                   new ButtonDefinition(eButtonNames.Help.ToString(), IconResource.HELP, eButtonType.eHelp, string.Empty, new ButtonDefinition.EventClick(this.ViewHelp_Click)),
                   new ButtonDefinition(eButtonNames.Return.ToString(), IconResource.Return_96, eButtonType.eReturn, StringRes.PCD_RETURN_WITHOUT_SAVING, new ButtonDefinition.EventClick(this.Return_Click))
               });

            CustomizeIcons();
        }

        /// <summary>
        /// ApplyChanges_Click
        /// </summary>
        private eEventType ApplyChange_Click()
        {
            // Does nothing unless nominal values are available, the same rule that enables the
            // button.
            if (this.m_frm != null && this.m_frm.CheckNominalAvailable())
            {
                MachineManager machine = Core.MachineManager;

                ArrayList arrayItems;
                // Each item is a KeyValuePair whose int Key goes to the address check and which is
                // then written as part of the block.
                this.m_frm.get_AxisParamControl().GetDataArray(out arrayItems);
                int num = arrayItems.Count;
                if (num > 0)
                {
                    bool canbeUsed = true;
                    // Every key is checked before anything is written. The first unusable one
                    // shows a warning with the product name and leaves the screen open with
                    // nothing written.
                    for (int i = 0; i < num; i++)
                    {
                        canbeUsed = machine.CheckTheVariableAddressCanbeUsed(((KeyValuePair<int, double>)arrayItems[i]).Key);
                        if ((false == canbeUsed))
                        {
                            this.m_frm.UpdateMachineStatusInfo(string.Format(StringRes.WARN_VARIBALE_CANNOT_BE_USED, OEMBehavior.ProductName()));
                            return eEventType.eNone;
                        }
                    }
                    // All values are written in one block call. An empty list skips the write but
                    // still closes the screen.
                    machine.WriteMacroVariableBlock(arrayItems);
                }

                // CloseAndReturn yields the controller to show next, which OpenNewFormNotify then
                // announces.
                baseCode tmp = this.CloseAndReturn(this);
                base.OpenNewFormNotify(tmp);
            }

            return eEventType.eNone;
        }

        private eEventType ViewHelp_Click()
        {
            this.ShowHelp();
            return eEventType.eNone;
        }

        protected override eEventType Return_Click()
        {
            baseCode tmp = this.CloseAndReturn(this);
            base.OpenNewFormNotify(tmp);
            return eEventType.eNone;
        }

        protected override void TriggerUI()
        {
            // Skips the update while the form's window is not created, so no button state is
            // touched before Show or after Close.
            if (this.m_frm == null || (this.m_frm != null && !this.m_frm.IsHandleCreated))
                return;

            // ApplyChange is enabled only while nominal values are available.
            this.searchButtonBy(eButtonNames.ApplyChange.ToString()).Enabled = this.m_frm.CheckNominalAvailable();
            this.RefreshButtonLayout(false);
        }
    }
}
