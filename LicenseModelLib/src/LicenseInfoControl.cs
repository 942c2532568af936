/*
 * Shows licence details read-only in four grouped grids: customer, machine with controller and
 * probe, the authorizing party, and a licence section. The licence section embeds a
 * FullLicenseControl, which is exposed as the public licInfoControl field. The constructor builds
 * the layout and then replaces the header and caption texts with localized strings. Callers fill
 * the boxes only through write-only properties, each of which routes to one ReadOnly text box via
 * setText, so nothing is read back or edited by the user.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace LicenseModelLib
{
    public class LicenseInfoControl : UserControl
    {
        private TableLayoutPanel tableLayoutPanel3;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label label16;
        private TextBox tb_CustomerCompany;
        private TextBox tb_CustomerNo;
        private TextBox tb_OrderNo;
        private TextBox tb_contactPerson;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private TextBox tb_authorizedCompany;
        private TextBox tb_authPerson;
        private TextBox tb_authTel;
        private TextBox tb_authEmail;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel4;
        private Label label22;
        private Label label23;
        private TextBox tb_machineManuf;
        private TextBox tb_machineModel;
        private Label label19;
        private Label label20;
        private Label label24;
        private TextBox tb_ctrlManuf;
        private TextBox tb_ctrlModel;
        private TextBox tb_prbManuf;
        private Panel panel_License;
        /// <summary>
        /// Public, so code outside this class can reach the embedded licence view directly; it
        /// lives inside panel_License, which spans six rows of the licence grid.
        /// </summary>
        public FullLicenseControl licInfoControl;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel5;
        private TextBox tb_prbModel;
        private TextBox tb_prbSerialNum;
        private Label label3;
        private Label label10;
        /// <summary>
        /// Header of the licence section; unlike the other labels it is internal, so other classes
        /// in the assembly can reach it.
        /// </summary>
        internal Label label9;
        private System.ComponentModel.IContainer components = null;

        public LicenseInfoControl()
        {
            this.InitializeComponent();
            // Must follow InitializeComponent: the labels are created there and ApplyResources
            // also sets their text, so this call both needs them to exist and must come last to
            // win.
            this.InitialResourceString();
        }

        protected void InitialResourceString()
        {
            // Captions get a trailing colon; section headers (label12, label9, label4) do not.
            // label1, the machine section header, isn't set here and keeps its text from the
            // resources.
            label12.Text = GlobalResource.StringRes.PCD_LICENSED_TO;
            label13.Text = GlobalResource.StringRes.PCD_COMPANY + ":";
            label14.Text = GlobalResource.StringRes.PCD_CUSTOMER_NUMBER + ":";
            label15.Text = GlobalResource.StringRes.PCD_ORDER_NUMBER + ":";
            label16.Text = GlobalResource.StringRes.PCD_CONTACT_PERSON + ":";

            label9.Text = GlobalResource.StringRes.PCD_LICENSE;
            label22.Text = GlobalResource.StringRes.PCD_MACHINE_MANUFACTURER + ":";
            label23.Text = GlobalResource.StringRes.PCD_MACHINE_MODEL + ":";

            label3.Text = GlobalResource.StringRes.PCD_CONTROLLER_MANUFACTURER + ":";
            label10.Text = GlobalResource.StringRes.PCD_CONTROLLER_MODEL + ":";

            label19.Text = GlobalResource.StringRes.PCD_PROBE_MAUFACTURER + ":";
            label20.Text = GlobalResource.StringRes.PCD_PROBE_MODEL + ":";
            label24.Text = GlobalResource.StringRes.PCD_PROBE_SERIAL_NUMBER + ":";
            
            label4.Text = GlobalResource.StringRes.PCD_AUTHORIZED_BY;
            label5.Text = GlobalResource.StringRes.PCD_COMPANY + ":";
            label6.Text = GlobalResource.StringRes.PCD_CONTACT_PERSION + ":";
            label7.Text = GlobalResource.StringRes.PCD_TEL + ":";
            label8.Text = GlobalResource.StringRes.PCD_EMAIL + ":";
        }
        /// <summary>
        /// Single assignment point for every property setter; a null value shows as an empty box,
        /// as TextBox.Text does for null.
        /// </summary>
        private void setText(TextBox tb, string value)
        {
            tb.Text = value;
        }

        public string CustomerCompany
        {
            set
            {
                setText(tb_CustomerCompany, value);

            }

        }
        public string CustomerNo
        {
            set
            {
                setText(tb_CustomerNo, value);
            }

        }
        public string OrderNo
        {
            set
            {
                setText(tb_OrderNo, value);
            }

        }

        public string CustomerContact
        {
            set
            {
                setText(tb_contactPerson, value);
            }

        }


        public string MachineManufacturer
        {
            set
            {
                setText(tb_machineManuf, value);
            }
        }
        public string MachineModel
        {
            set
            {
                setText(tb_machineModel, value);
            }
        }


        public string ControllerManufacturer
        {
            set
            {
                setText(tb_ctrlManuf, value);
            }
        }
        public string ControllerModel
        {
            set
            {
                setText(tb_ctrlModel, value);
            }
        }

        public string ProbeManufacturer
        {
            set
            {
                setText(tb_prbManuf, value);
            }
        }
        public string ProbeModel
        {
            set
            {
                setText(tb_prbModel, value);
            }
        }
        public string ProbeSerialNumber
        {
            set
            {
                setText(tb_prbSerialNum, value);
            }
        }

        public string AuthorizedCompany
        {
            set
            {
                setText(tb_authorizedCompany, value);
            }
        }

        public string AuthorizedPerson
        {
            set
            {
                setText(tb_authPerson, value);
            }
        }

        public string SupportTel
        {
            set
            {
                setText(tb_authTel, value);
            }
        }

        public string SupportEmail
        {
            set
            {
                setText(tb_authEmail, value);
            }
        }

        /// <summary>
        /// Disposes the components container when there is one, then lets the base class dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panels suspend layout while being filled, and ApplyResources pulls size, position and
        /// text for each control from the resource file by its name ("$this" for the control
        /// itself). The outer grid puts customer at column 0 row 0 over 5 rows and licence at row 5
        /// over 7 rows, and machine at column 1 row 0 over 7 rows and authorizer at row 7 over 5
        /// rows, so each column stacks to 12 rows. In the machine grid rows 3 and 6 stay empty,
        /// separating the machine, controller and probe groups.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseInfoControl));
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.label12 = new Label();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label16 = new Label();
            this.tb_CustomerCompany = new TextBox();
            this.tb_CustomerNo = new TextBox();
            this.tb_OrderNo = new TextBox();
            this.tb_contactPerson = new TextBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.tb_authorizedCompany = new TextBox();
            this.tb_authPerson = new TextBox();
            this.tb_authTel = new TextBox();
            this.tb_authEmail = new TextBox();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.label9 = new Label();
            this.panel_License = new Panel();
            this.licInfoControl = new FullLicenseControl();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.label1 = new Label();
            this.label22 = new Label();
            this.label23 = new Label();
            this.tb_machineManuf = new TextBox();
            this.tb_machineModel = new TextBox();
            this.label20 = new Label();
            this.tb_ctrlManuf = new TextBox();
            this.label19 = new Label();
            this.tb_ctrlModel = new TextBox();
            this.tb_prbManuf = new TextBox();
            this.tb_prbModel = new TextBox();
            this.tb_prbSerialNum = new TextBox();
            this.label3 = new Label();
            this.label10 = new Label();
            this.label24 = new Label();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel_License.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.BackColor = Color.Lavender;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label12, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label14, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label15, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.label16, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.tb_CustomerCompany, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_CustomerNo, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.tb_OrderNo, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.tb_contactPerson, 1, 4);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel3, 5);
            // 
            // label12
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.label12, 2);
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // tb_CustomerCompany
            // 
            this.tb_CustomerCompany.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_CustomerCompany, "tb_CustomerCompany");
            this.tb_CustomerCompany.Name = "tb_CustomerCompany";
            this.tb_CustomerCompany.ReadOnly = true;
            // 
            // tb_CustomerNo
            // 
            this.tb_CustomerNo.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_CustomerNo, "tb_CustomerNo");
            this.tb_CustomerNo.Name = "tb_CustomerNo";
            this.tb_CustomerNo.ReadOnly = true;
            // 
            // tb_OrderNo
            // 
            this.tb_OrderNo.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_OrderNo, "tb_OrderNo");
            this.tb_OrderNo.Name = "tb_OrderNo";
            this.tb_OrderNo.ReadOnly = true;
            // 
            // tb_contactPerson
            // 
            this.tb_contactPerson.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_contactPerson, "tb_contactPerson");
            this.tb_contactPerson.Name = "tb_contactPerson";
            this.tb_contactPerson.ReadOnly = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.Lavender;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label8, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_authorizedCompany, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_authPerson, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_authTel, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_authEmail, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel1, 5);
            // 
            // label4
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.label4, 2);
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tb_authorizedCompany
            // 
            this.tb_authorizedCompany.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_authorizedCompany, "tb_authorizedCompany");
            this.tb_authorizedCompany.Name = "tb_authorizedCompany";
            this.tb_authorizedCompany.ReadOnly = true;
            // 
            // tb_authPerson
            // 
            this.tb_authPerson.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_authPerson, "tb_authPerson");
            this.tb_authPerson.Name = "tb_authPerson";
            this.tb_authPerson.ReadOnly = true;
            // 
            // tb_authTel
            // 
            this.tb_authTel.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_authTel, "tb_authTel");
            this.tb_authTel.Name = "tb_authTel";
            this.tb_authTel.ReadOnly = true;
            // 
            // tb_authEmail
            // 
            this.tb_authEmail.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_authEmail, "tb_authEmail");
            this.tb_authEmail.Name = "tb_authEmail";
            this.tb_authEmail.ReadOnly = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.BackColor = Color.Lavender;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel_License, 0, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel2, 7);
            // 
            // label9
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.label9, 2);
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // panel_License
            // 
            this.tableLayoutPanel2.SetColumnSpan(this.panel_License, 2);
            this.panel_License.Controls.Add(this.licInfoControl);
            resources.ApplyResources(this.panel_License, "panel_License");
            this.panel_License.Name = "panel_License";
            this.tableLayoutPanel2.SetRowSpan(this.panel_License, 6);
            // 
            // licInfoControl
            // 
            resources.ApplyResources(this.licInfoControl, "licInfoControl");
            this.licInfoControl.Name = "licInfoControl";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = Color.Lavender;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.label22, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label23, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tb_machineManuf, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tb_machineModel, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.label20, 0, 8);
            this.tableLayoutPanel4.Controls.Add(this.tb_ctrlManuf, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.label19, 0, 7);
            this.tableLayoutPanel4.Controls.Add(this.tb_ctrlModel, 1, 5);
            this.tableLayoutPanel4.Controls.Add(this.tb_prbManuf, 1, 7);
            this.tableLayoutPanel4.Controls.Add(this.tb_prbModel, 1, 8);
            this.tableLayoutPanel4.Controls.Add(this.tb_prbSerialNum, 1, 9);
            this.tableLayoutPanel4.Controls.Add(this.label3, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.label10, 0, 5);
            this.tableLayoutPanel4.Controls.Add(this.label24, 0, 9);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel5.SetRowSpan(this.tableLayoutPanel4, 7);
            // 
            // label1
            // 
            this.tableLayoutPanel4.SetColumnSpan(this.label1, 2);
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // tb_machineManuf
            // 
            this.tb_machineManuf.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_machineManuf, "tb_machineManuf");
            this.tb_machineManuf.Name = "tb_machineManuf";
            this.tb_machineManuf.ReadOnly = true;
            // 
            // tb_machineModel
            // 
            this.tb_machineModel.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_machineModel, "tb_machineModel");
            this.tb_machineModel.Name = "tb_machineModel";
            this.tb_machineModel.ReadOnly = true;
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // tb_ctrlManuf
            // 
            this.tb_ctrlManuf.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_ctrlManuf, "tb_ctrlManuf");
            this.tb_ctrlManuf.Name = "tb_ctrlManuf";
            this.tb_ctrlManuf.ReadOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // tb_ctrlModel
            // 
            this.tb_ctrlModel.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_ctrlModel, "tb_ctrlModel");
            this.tb_ctrlModel.Name = "tb_ctrlModel";
            this.tb_ctrlModel.ReadOnly = true;
            // 
            // tb_prbManuf
            // 
            this.tb_prbManuf.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_prbManuf, "tb_prbManuf");
            this.tb_prbManuf.Name = "tb_prbManuf";
            this.tb_prbManuf.ReadOnly = true;
            // 
            // tb_prbModel
            // 
            this.tb_prbModel.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_prbModel, "tb_prbModel");
            this.tb_prbModel.Name = "tb_prbModel";
            this.tb_prbModel.ReadOnly = true;
            // 
            // tb_prbSerialNum
            // 
            this.tb_prbSerialNum.BorderStyle = BorderStyle.FixedSingle;
            resources.ApplyResources(this.tb_prbSerialNum, "tb_prbSerialNum");
            this.tb_prbSerialNum.Name = "tb_prbSerialNum";
            this.tb_prbSerialNum.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // tableLayoutPanel5
            // 
            resources.ApplyResources(this.tableLayoutPanel5, "tableLayoutPanel5");
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel4, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel3, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel1, 1, 7);
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel2, 0, 5);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            // 
            // LicenseInfoControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(150, 182, 199);
            this.Controls.Add(this.tableLayoutPanel5);
            this.Name = "LicenseInfoControl";
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.panel_License.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
