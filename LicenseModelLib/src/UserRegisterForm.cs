/*
 * Runs a license dialog with two paths: filling in a license request, or importing an existing
 * license file. _reqSteps records the current step. Each child control reports through the
 * UpdateUI callback whether its input is complete, and UpdateUI enables the button for the current
 * step. On the request path, the Next/Back button moves between steps: ReadCustomerInfo copies the
 * form fields into the request object shared through LicenseModel. On the import path, Continue
 * copies the chosen file into the license folder. Quit and Exit do nothing in code; their Abort
 * result closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using LicenseModelLib.UserControls;
using GlobalResource;
using System.IO;
using HelperLib.Constant;
using Utility.NC.Metrology;

namespace LicenseModelLib
{
    internal partial class UserRegisterForm : Form
    {
        private enum ReqestSteps
        {
            eFillCustomerInfo,
            eGenRequest,
            eLoadLicense,
        }

        /// <summary>
        /// Load resets this value to eFillCustomerInfo. The click handlers then change it, and
        /// UpdateUI reads it to decide which button a child's report enables.
        /// </summary>
        private ReqestSteps _reqSteps = ReqestSteps.eFillCustomerInfo;

        private CustomerInfoControl _ciControl = new CustomerInfoControl();
        /// <summary>
        /// A new control replaces this one each time the request step is entered, and it is
        /// disposed when the user goes back.
        /// </summary>
        private RequestInfoControl _reqControl = new RequestInfoControl();
        private ImportLicenseControl _licControl = new ImportLicenseControl();

        private string _licenseFilePath = string.Empty;

        internal UserRegisterForm(string licensePath)
        {
            InitializeComponent();

            // language support
            this.Text = StringRes.PCD_NC_GAGE_LICENSE_MANAGER;
            lbl_titleText.Text = StringRes.PCD_NC_GAGE_LICENSE_REQUEST;
            btn_LoadLicense.Text = StringRes.PCD_I_HAVE_A_LICENSE;
            btn_GenLicReq.Text = StringRes.PCD_NEXT;
            btn_quit.Text = StringRes.PCD_EXIT;

            btn_continue.Text = StringRes.PCD_TIP_CONTINUE;
            btn_exitLic.Text = StringRes.PCD_EXIT;

            // btn_continue_Click appends the file name directly to this path, so the path must
            // already end with a directory separator.
            _licenseFilePath = licensePath;
        }

        private void btn_LoadLicense_Click(object sender, EventArgs e)
        {
            // The bottom strip is swapped for the Continue/Exit strip before the import control is
            // shown. Hooking UpdateUI lets the import control enable Continue.
            ShowUserControl(panel_buttonStrip, tlp_LicStrip);
            ShowUserControl(panel_RegisterSteps, _licControl);
            
            _licControl.eventTriggerUI = UpdateUI;
            _reqSteps = ReqestSteps.eLoadLicense;
        }

        private void btn_GenLicReq_Click(object sender, EventArgs e)
        {
            // The same button moves forward and back. The step value and the button text change
            // before buildLicenseRequest or clearLicenseRequest runs. The panel changes only when
            // that call returns true.
            if (_reqSteps == ReqestSteps.eFillCustomerInfo)
            {
                #region Customer's information
                _reqSteps = ReqestSteps.eGenRequest;
                btn_GenLicReq.Text = StringRes.PCD_BACK;

                #region build the common header
                bool res = buildLicenseRequest();
                #endregion
                if (res) //goto next stage
                {
                    _reqControl = new RequestInfoControl();
                    ShowUserControl(panel_RegisterSteps, _reqControl);
                }
                #endregion
            }
            else if (_reqSteps == ReqestSteps.eGenRequest)
            {
                #region Clear all of the license request
                _reqSteps = ReqestSteps.eFillCustomerInfo;
                btn_GenLicReq.Text = StringRes.PCD_NEXT;

                bool res = clearLicenseRequest();
                if (res) //return to previous stage
                {
                    ShowUserControl(panel_RegisterSteps, _ciControl);
                    _reqControl.Dispose();
                }
                #endregion
            }
        }

        /// <summary>
        /// Returns the box's text, or String.Empty when the box is null or its text is empty.
        /// </summary>
        private string getText(TextBox tb)
        {
            if (tb != null)
            {
                if (!String.IsNullOrEmpty(tb.Text))
                {
                    return tb.Text;
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// True only when the selected item's text equals the localized Yes string. A null box, no
        /// selection, or any other item all give false.
        /// </summary>
        private bool getYesOrNo(ComboBox cb)
        {
            if (cb != null)
            {
                if (cb.SelectedItem != null)
                {
                    return cb.SelectedItem.ToString().Equals(StringRes.PCD_YES) ? true : false;
                }
            }
            return false;
        }

        private void UserRegisterForm_Load(object sender, EventArgs e)
        {
            _reqSteps = ReqestSteps.eFillCustomerInfo;
            ShowUserControl(panel_RegisterSteps, _ciControl);

            this._ciControl.eventTriggerUI = this.UpdateUI;
            // Next stays disabled until the customer control reports through UpdateUI that its
            // input is complete.
            this.btn_GenLicReq.Enabled = false; // wait for information

            // The form fills the working area of the primary screen.
            this.Location = Screen.PrimaryScreen.WorkingArea.Location;
            this.Size = Screen.PrimaryScreen.WorkingArea.Size;
        }

        #region UI helper function
        /// <summary>
        /// Keeps exactly one child in the container. Clearing the container does not dispose the
        /// removed control, so _ciControl can be shown again later.
        /// </summary>
        private void ShowUserControl(Panel pContainer, Control obj)
        {
            pContainer.Controls.Clear();
            pContainer.Controls.Add(obj);
            obj.Dock = DockStyle.Fill;
            obj.Show();
        }

        private void ReadCustomerInfo()
        {
            // The fields are written into the request object held by LicenseModel, not into a
            // local copy.
            LicenseRequest reqObj = LicenseModel.get_LicReqObj();
            reqObj._customerStruct._CustomerCompany = _ciControl.Customer_Company;
            reqObj._customerStruct._CustomerNumber = _ciControl.Customer_No;
            reqObj._customerStruct._CustomerAddr1 = _ciControl.Customer_Addr1;
            reqObj._customerStruct._CustomerAddr2 = _ciControl.Customer_Addr2;
            reqObj._customerStruct._CustomerCity = _ciControl.Customer_City;
            reqObj._customerStruct._CustomerPostCode = _ciControl.Customer_Postcode;
            reqObj._customerStruct._CustomerCountry = _ciControl.Customer_Country;
            reqObj._customerStruct._CustomerTel = _ciControl.Customer_Tel;
            reqObj._customerStruct._CustomerFax = _ciControl.Customer_Fax;

            reqObj._customerStruct._ContactFirstName = _ciControl.Contact_FirstName;
            reqObj._customerStruct._ContactLastName = _ciControl.Contact_LastName;
            reqObj._customerStruct._ContactDept = _ciControl.Contact_Dept;
            reqObj._customerStruct._ContactEmail = _ciControl.Contact_Email;

            reqObj._probeStruct._ProbeManufacturer = _ciControl.Probe_Manufacturer;
            reqObj._probeStruct._ProbeModel = _ciControl.Probe_Model;
            reqObj._probeStruct._ProbeSerialNumber = _ciControl.Probe_SerialNumber;

            reqObj._machineStruct._MachineManufacturer = _ciControl.Machine_Manufacturer;
            reqObj._machineStruct._MachineModel = _ciControl.Machine_Model;
            reqObj._contrllerStruct._ControllerModel = _ciControl.Controller_Model;
            reqObj._contrllerStruct._ControllerManufacturer = _ciControl.Controller_Manufacturer;
            reqObj._machineStruct._MachineNumbOfAxis = _ciControl.Machine_NumAxis;

            reqObj._orderStruct._OrderNumber = _ciControl.Order_Number;
            reqObj._orderStruct._OrderType = _ciControl.Order_Type;
            reqObj._orderStruct._OrderPackage = _ciControl.LicenseLevel;
            // The function list is rebuilt on every read. For example, a non-CategoryModule pack
            // with both options checked gets eExtraAxis and eKinematicsAnalysis. A CategoryModule
            // pack with 5-axis checked gets only eKineSetupOnly, and the kinematics option is
            // ignored.
            reqObj._orderStruct._FuncList = new List<eFunctionCategory>();
            if (_ciControl.LicenseLevel != LicensePack.CategoryModule)
            {
                if (_ciControl.Enable5AxisOption)
                    reqObj._orderStruct._FuncList.Add(eFunctionCategory.eExtraAxis);
                if (_ciControl.EnableKinematics)
                    reqObj._orderStruct._FuncList.Add(eFunctionCategory.eKinematicsAnalysis);
            }
            else
            {
                if (_ciControl.Enable5AxisOption)
                    reqObj._orderStruct._FuncList.Add(eFunctionCategory.eKineSetupOnly);
            }
        }
        #endregion

        /// <summary>
        /// The designer gives this button DialogResult.OK, so the dialog closes after the copy.
        /// </summary>
        private void btn_continue_Click(object sender, EventArgs e)
        {
            // save the license to right directory
            string dst = _licenseFilePath + ConstantDef.PCD_LIC_FILE_NAME;

            if (this._licControl == null)
                return;

            string src = _licControl.FullPath;
            if (File.Exists(dst))
            {
                // The paths are compared ignoring case, and only the source is trimmed. When they
                // match, the file is already in place, so nothing is deleted or copied.
                if (string.Compare(src.Trim().ToUpper(), dst.ToUpper()) != 0)
                {
                    File.Delete(dst);
                }
            }

            if (string.Compare(src.Trim().ToUpper(), dst.ToUpper()) != 0)
                File.Copy(src, dst, true);
        }

        private void btn_quit_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Init is called on the shared request before the form values are copied in. Any exception
        /// in either step makes the method return false.
        /// </summary>
        internal bool buildLicenseRequest()
        {
            bool bRes = false;
            try
            {
                LicenseRequest reqObj = LicenseModel.get_LicReqObj();
                reqObj.Init();
                ReadCustomerInfo();

                bRes = true;
            }
            catch (Exception)
            {
                bRes = false;
            }

            return bRes;
        }

        internal bool clearLicenseRequest()
        {
            return true;
        }

        /// <summary>
        /// Reports arriving during the eGenRequest step change no button.
        /// </summary>
        private void UpdateUI(bool bOkay)
        {
            if (_reqSteps == ReqestSteps.eLoadLicense)
            {
                this.btn_continue.Enabled = bOkay;
            }
            else if (_reqSteps == ReqestSteps.eFillCustomerInfo)
            {
                this.btn_GenLicReq.Enabled = bOkay;
            }
        }
    }
}
