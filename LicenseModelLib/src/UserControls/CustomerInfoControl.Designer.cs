namespace LicenseModelLib.UserControls
{
    partial class CustomerInfoControl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_customer = new System.Windows.Forms.Label();
            this.lbl_company = new System.Windows.Forms.Label();
            this.tb_company = new System.Windows.Forms.TextBox();
            this.lbl_customerNo = new System.Windows.Forms.Label();
            this.tb_customerNo = new System.Windows.Forms.TextBox();
            this.lbl_addr1 = new System.Windows.Forms.Label();
            this.tb_addr1 = new System.Windows.Forms.TextBox();
            this.lbl_addr2 = new System.Windows.Forms.Label();
            this.tb_addr2 = new System.Windows.Forms.TextBox();
            this.lbl_city = new System.Windows.Forms.Label();
            this.tb_city = new System.Windows.Forms.TextBox();
            this.lbl_postcode = new System.Windows.Forms.Label();
            this.tb_postcode = new System.Windows.Forms.TextBox();
            this.lbl_country = new System.Windows.Forms.Label();
            this.tb_country = new System.Windows.Forms.TextBox();
            this.lbl_tel = new System.Windows.Forms.Label();
            this.tb_tel = new System.Windows.Forms.TextBox();
            this.lbl_fax = new System.Windows.Forms.Label();
            this.tb_fax = new System.Windows.Forms.TextBox();
            this.lbl_contact = new System.Windows.Forms.Label();
            this.lbl_firstName = new System.Windows.Forms.Label();
            this.tb_firstName = new System.Windows.Forms.TextBox();
            this.lbl_lastName = new System.Windows.Forms.Label();
            this.tb_lastName = new System.Windows.Forms.TextBox();
            this.lbl_dept = new System.Windows.Forms.Label();
            this.tb_dept = new System.Windows.Forms.TextBox();
            this.lbl_email = new System.Windows.Forms.Label();
            this.tb_email = new System.Windows.Forms.TextBox();
            this.lbl_probe = new System.Windows.Forms.Label();
            this.lbl_probeManufacturer = new System.Windows.Forms.Label();
            this.tb_probeManufacturer = new System.Windows.Forms.TextBox();
            this.lbl_probeModel = new System.Windows.Forms.Label();
            this.tb_probeModel = new System.Windows.Forms.TextBox();
            this.lbl_probeSerial = new System.Windows.Forms.Label();
            this.tb_probeSerial = new System.Windows.Forms.TextBox();
            this.lbl_machine = new System.Windows.Forms.Label();
            this.lbl_machineManufacturer = new System.Windows.Forms.Label();
            this.tb_machineManufacturer = new System.Windows.Forms.TextBox();
            this.lbl_machineModel = new System.Windows.Forms.Label();
            this.tb_machineModel = new System.Windows.Forms.TextBox();
            this.lbl_numAxis = new System.Windows.Forms.Label();
            this.cb_numAxis = new System.Windows.Forms.ComboBox();
            this.lbl_controller = new System.Windows.Forms.Label();
            this.lbl_controllerManufacturer = new System.Windows.Forms.Label();
            this.tb_controllerManufacturer = new System.Windows.Forms.TextBox();
            this.lbl_controllerModel = new System.Windows.Forms.Label();
            this.tb_controllerModel = new System.Windows.Forms.TextBox();
            this.lbl_order = new System.Windows.Forms.Label();
            this.lbl_orderNo = new System.Windows.Forms.Label();
            this.tb_orderNo = new System.Windows.Forms.TextBox();
            this.lbl_orderType = new System.Windows.Forms.Label();
            this.tb_orderType = new System.Windows.Forms.TextBox();
            this.lbl_package = new System.Windows.Forms.Label();
            this.cb_package = new System.Windows.Forms.ComboBox();
            this.lbl_5axisOption = new System.Windows.Forms.Label();
            this.chk_5axisOption = new System.Windows.Forms.CheckBox();
            this.lbl_kinematics = new System.Windows.Forms.Label();
            this.chk_kinematics = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 220F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 32;
            // 
            // customer
            // 
            this.lbl_customer.AutoSize = true;
            this.lbl_customer.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lbl_customer.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lbl_customer.Name = "lbl_customer";
            this.tableLayoutPanel1.Controls.Add(this.lbl_customer, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_customer, 2);
            // 
            // company
            // 
            this.lbl_company.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_company.AutoSize = true;
            this.lbl_company.Name = "lbl_company";
            this.tableLayoutPanel1.Controls.Add(this.lbl_company, 0, 1);
            this.tb_company.Name = "tb_company";
            this.tb_company.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_company.TextChanged += new System.EventHandler(this.RequiredInfo_Changed);
            this.tableLayoutPanel1.Controls.Add(this.tb_company, 1, 1);
            // 
            // customerNo
            // 
            this.lbl_customerNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_customerNo.AutoSize = true;
            this.lbl_customerNo.Name = "lbl_customerNo";
            this.tableLayoutPanel1.Controls.Add(this.lbl_customerNo, 0, 2);
            this.tb_customerNo.Name = "tb_customerNo";
            this.tb_customerNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_customerNo, 1, 2);
            // 
            // addr1
            // 
            this.lbl_addr1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_addr1.AutoSize = true;
            this.lbl_addr1.Name = "lbl_addr1";
            this.tableLayoutPanel1.Controls.Add(this.lbl_addr1, 0, 3);
            this.tb_addr1.Name = "tb_addr1";
            this.tb_addr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_addr1, 1, 3);
            // 
            // addr2
            // 
            this.lbl_addr2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_addr2.AutoSize = true;
            this.lbl_addr2.Name = "lbl_addr2";
            this.tableLayoutPanel1.Controls.Add(this.lbl_addr2, 0, 4);
            this.tb_addr2.Name = "tb_addr2";
            this.tb_addr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_addr2, 1, 4);
            // 
            // city
            // 
            this.lbl_city.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_city.AutoSize = true;
            this.lbl_city.Name = "lbl_city";
            this.tableLayoutPanel1.Controls.Add(this.lbl_city, 0, 5);
            this.tb_city.Name = "tb_city";
            this.tb_city.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_city, 1, 5);
            // 
            // postcode
            // 
            this.lbl_postcode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_postcode.AutoSize = true;
            this.lbl_postcode.Name = "lbl_postcode";
            this.tableLayoutPanel1.Controls.Add(this.lbl_postcode, 0, 6);
            this.tb_postcode.Name = "tb_postcode";
            this.tb_postcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_postcode, 1, 6);
            // 
            // country
            // 
            this.lbl_country.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_country.AutoSize = true;
            this.lbl_country.Name = "lbl_country";
            this.tableLayoutPanel1.Controls.Add(this.lbl_country, 0, 7);
            this.tb_country.Name = "tb_country";
            this.tb_country.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_country, 1, 7);
            // 
            // tel
            // 
            this.lbl_tel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_tel.AutoSize = true;
            this.lbl_tel.Name = "lbl_tel";
            this.tableLayoutPanel1.Controls.Add(this.lbl_tel, 0, 8);
            this.tb_tel.Name = "tb_tel";
            this.tb_tel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_tel, 1, 8);
            // 
            // fax
            // 
            this.lbl_fax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_fax.AutoSize = true;
            this.lbl_fax.Name = "lbl_fax";
            this.tableLayoutPanel1.Controls.Add(this.lbl_fax, 0, 9);
            this.tb_fax.Name = "tb_fax";
            this.tb_fax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_fax, 1, 9);
            // 
            // contact
            // 
            this.lbl_contact.AutoSize = true;
            this.lbl_contact.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lbl_contact.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lbl_contact.Name = "lbl_contact";
            this.tableLayoutPanel1.Controls.Add(this.lbl_contact, 0, 10);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_contact, 2);
            // 
            // firstName
            // 
            this.lbl_firstName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_firstName.AutoSize = true;
            this.lbl_firstName.Name = "lbl_firstName";
            this.tableLayoutPanel1.Controls.Add(this.lbl_firstName, 0, 11);
            this.tb_firstName.Name = "tb_firstName";
            this.tb_firstName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_firstName.TextChanged += new System.EventHandler(this.RequiredInfo_Changed);
            this.tableLayoutPanel1.Controls.Add(this.tb_firstName, 1, 11);
            // 
            // lastName
            // 
            this.lbl_lastName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_lastName.AutoSize = true;
            this.lbl_lastName.Name = "lbl_lastName";
            this.tableLayoutPanel1.Controls.Add(this.lbl_lastName, 0, 12);
            this.tb_lastName.Name = "tb_lastName";
            this.tb_lastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_lastName.TextChanged += new System.EventHandler(this.RequiredInfo_Changed);
            this.tableLayoutPanel1.Controls.Add(this.tb_lastName, 1, 12);
            // 
            // dept
            // 
            this.lbl_dept.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_dept.AutoSize = true;
            this.lbl_dept.Name = "lbl_dept";
            this.tableLayoutPanel1.Controls.Add(this.lbl_dept, 0, 13);
            this.tb_dept.Name = "tb_dept";
            this.tb_dept.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_dept, 1, 13);
            // 
            // email
            // 
            this.lbl_email.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_email.AutoSize = true;
            this.lbl_email.Name = "lbl_email";
            this.tableLayoutPanel1.Controls.Add(this.lbl_email, 0, 14);
            this.tb_email.Name = "tb_email";
            this.tb_email.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_email.TextChanged += new System.EventHandler(this.RequiredInfo_Changed);
            this.tableLayoutPanel1.Controls.Add(this.tb_email, 1, 14);
            // 
            // probe
            // 
            this.lbl_probe.AutoSize = true;
            this.lbl_probe.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lbl_probe.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lbl_probe.Name = "lbl_probe";
            this.tableLayoutPanel1.Controls.Add(this.lbl_probe, 0, 15);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_probe, 2);
            // 
            // probeManufacturer
            // 
            this.lbl_probeManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_probeManufacturer.AutoSize = true;
            this.lbl_probeManufacturer.Name = "lbl_probeManufacturer";
            this.tableLayoutPanel1.Controls.Add(this.lbl_probeManufacturer, 0, 16);
            this.tb_probeManufacturer.Name = "tb_probeManufacturer";
            this.tb_probeManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_probeManufacturer, 1, 16);
            // 
            // probeModel
            // 
            this.lbl_probeModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_probeModel.AutoSize = true;
            this.lbl_probeModel.Name = "lbl_probeModel";
            this.tableLayoutPanel1.Controls.Add(this.lbl_probeModel, 0, 17);
            this.tb_probeModel.Name = "tb_probeModel";
            this.tb_probeModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_probeModel, 1, 17);
            // 
            // probeSerial
            // 
            this.lbl_probeSerial.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_probeSerial.AutoSize = true;
            this.lbl_probeSerial.Name = "lbl_probeSerial";
            this.tableLayoutPanel1.Controls.Add(this.lbl_probeSerial, 0, 18);
            this.tb_probeSerial.Name = "tb_probeSerial";
            this.tb_probeSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_probeSerial, 1, 18);
            // 
            // machine
            // 
            this.lbl_machine.AutoSize = true;
            this.lbl_machine.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lbl_machine.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lbl_machine.Name = "lbl_machine";
            this.tableLayoutPanel1.Controls.Add(this.lbl_machine, 0, 19);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_machine, 2);
            // 
            // machineManufacturer
            // 
            this.lbl_machineManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_machineManufacturer.AutoSize = true;
            this.lbl_machineManufacturer.Name = "lbl_machineManufacturer";
            this.tableLayoutPanel1.Controls.Add(this.lbl_machineManufacturer, 0, 20);
            this.tb_machineManufacturer.Name = "tb_machineManufacturer";
            this.tb_machineManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_machineManufacturer, 1, 20);
            // 
            // machineModel
            // 
            this.lbl_machineModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_machineModel.AutoSize = true;
            this.lbl_machineModel.Name = "lbl_machineModel";
            this.tableLayoutPanel1.Controls.Add(this.lbl_machineModel, 0, 21);
            this.tb_machineModel.Name = "tb_machineModel";
            this.tb_machineModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_machineModel, 1, 21);
            // 
            // numAxis
            // 
            this.lbl_numAxis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_numAxis.AutoSize = true;
            this.lbl_numAxis.Name = "lbl_numAxis";
            this.tableLayoutPanel1.Controls.Add(this.lbl_numAxis, 0, 22);
            this.cb_numAxis.Name = "cb_numAxis";
            this.cb_numAxis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_numAxis.Width = 200;
            this.cb_numAxis.Items.AddRange(new object[] { "3", "4", "5" });
            this.tableLayoutPanel1.Controls.Add(this.cb_numAxis, 1, 22);
            // 
            // controller
            // 
            this.lbl_controller.AutoSize = true;
            this.lbl_controller.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lbl_controller.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lbl_controller.Name = "lbl_controller";
            this.tableLayoutPanel1.Controls.Add(this.lbl_controller, 0, 23);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_controller, 2);
            // 
            // controllerManufacturer
            // 
            this.lbl_controllerManufacturer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_controllerManufacturer.AutoSize = true;
            this.lbl_controllerManufacturer.Name = "lbl_controllerManufacturer";
            this.tableLayoutPanel1.Controls.Add(this.lbl_controllerManufacturer, 0, 24);
            this.tb_controllerManufacturer.Name = "tb_controllerManufacturer";
            this.tb_controllerManufacturer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_controllerManufacturer, 1, 24);
            // 
            // controllerModel
            // 
            this.lbl_controllerModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_controllerModel.AutoSize = true;
            this.lbl_controllerModel.Name = "lbl_controllerModel";
            this.tableLayoutPanel1.Controls.Add(this.lbl_controllerModel, 0, 25);
            this.tb_controllerModel.Name = "tb_controllerModel";
            this.tb_controllerModel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_controllerModel, 1, 25);
            // 
            // order
            // 
            this.lbl_order.AutoSize = true;
            this.lbl_order.Font = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Bold);
            this.lbl_order.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.lbl_order.Name = "lbl_order";
            this.tableLayoutPanel1.Controls.Add(this.lbl_order, 0, 26);
            this.tableLayoutPanel1.SetColumnSpan(this.lbl_order, 2);
            // 
            // orderNo
            // 
            this.lbl_orderNo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_orderNo.AutoSize = true;
            this.lbl_orderNo.Name = "lbl_orderNo";
            this.tableLayoutPanel1.Controls.Add(this.lbl_orderNo, 0, 27);
            this.tb_orderNo.Name = "tb_orderNo";
            this.tb_orderNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_orderNo, 1, 27);
            // 
            // orderType
            // 
            this.lbl_orderType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_orderType.AutoSize = true;
            this.lbl_orderType.Name = "lbl_orderType";
            this.tableLayoutPanel1.Controls.Add(this.lbl_orderType, 0, 28);
            this.tb_orderType.Name = "tb_orderType";
            this.tb_orderType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.tb_orderType, 1, 28);
            // 
            // package
            // 
            this.lbl_package.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_package.AutoSize = true;
            this.lbl_package.Name = "lbl_package";
            this.tableLayoutPanel1.Controls.Add(this.lbl_package, 0, 29);
            this.cb_package.Name = "cb_package";
            this.cb_package.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_package.Width = 200;
            this.cb_package.SelectedIndexChanged += new System.EventHandler(this.cb_package_SelectedIndexChanged);
            this.tableLayoutPanel1.Controls.Add(this.cb_package, 1, 29);
            // 
            // 5axisOption
            // 
            this.lbl_5axisOption.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_5axisOption.AutoSize = true;
            this.lbl_5axisOption.Name = "lbl_5axisOption";
            this.tableLayoutPanel1.Controls.Add(this.lbl_5axisOption, 0, 30);
            this.chk_5axisOption.Name = "chk_5axisOption";
            this.chk_5axisOption.AutoSize = true;
            this.tableLayoutPanel1.Controls.Add(this.chk_5axisOption, 1, 30);
            // 
            // kinematics
            // 
            this.lbl_kinematics.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl_kinematics.AutoSize = true;
            this.lbl_kinematics.Name = "lbl_kinematics";
            this.tableLayoutPanel1.Controls.Add(this.lbl_kinematics, 0, 31);
            this.chk_kinematics.Name = "chk_kinematics";
            this.chk_kinematics.AutoSize = true;
            this.tableLayoutPanel1.Controls.Add(this.chk_kinematics, 1, 31);
            // 
            // CustomerInfoControl
            // 
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "CustomerInfoControl";
            this.Size = new System.Drawing.Size(640, 480);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lbl_customer;
        private System.Windows.Forms.Label lbl_company;
        private System.Windows.Forms.TextBox tb_company;
        private System.Windows.Forms.Label lbl_customerNo;
        private System.Windows.Forms.TextBox tb_customerNo;
        private System.Windows.Forms.Label lbl_addr1;
        private System.Windows.Forms.TextBox tb_addr1;
        private System.Windows.Forms.Label lbl_addr2;
        private System.Windows.Forms.TextBox tb_addr2;
        private System.Windows.Forms.Label lbl_city;
        private System.Windows.Forms.TextBox tb_city;
        private System.Windows.Forms.Label lbl_postcode;
        private System.Windows.Forms.TextBox tb_postcode;
        private System.Windows.Forms.Label lbl_country;
        private System.Windows.Forms.TextBox tb_country;
        private System.Windows.Forms.Label lbl_tel;
        private System.Windows.Forms.TextBox tb_tel;
        private System.Windows.Forms.Label lbl_fax;
        private System.Windows.Forms.TextBox tb_fax;
        private System.Windows.Forms.Label lbl_contact;
        private System.Windows.Forms.Label lbl_firstName;
        private System.Windows.Forms.TextBox tb_firstName;
        private System.Windows.Forms.Label lbl_lastName;
        private System.Windows.Forms.TextBox tb_lastName;
        private System.Windows.Forms.Label lbl_dept;
        private System.Windows.Forms.TextBox tb_dept;
        private System.Windows.Forms.Label lbl_email;
        private System.Windows.Forms.TextBox tb_email;
        private System.Windows.Forms.Label lbl_probe;
        private System.Windows.Forms.Label lbl_probeManufacturer;
        private System.Windows.Forms.TextBox tb_probeManufacturer;
        private System.Windows.Forms.Label lbl_probeModel;
        private System.Windows.Forms.TextBox tb_probeModel;
        private System.Windows.Forms.Label lbl_probeSerial;
        private System.Windows.Forms.TextBox tb_probeSerial;
        private System.Windows.Forms.Label lbl_machine;
        private System.Windows.Forms.Label lbl_machineManufacturer;
        private System.Windows.Forms.TextBox tb_machineManufacturer;
        private System.Windows.Forms.Label lbl_machineModel;
        private System.Windows.Forms.TextBox tb_machineModel;
        private System.Windows.Forms.Label lbl_numAxis;
        private System.Windows.Forms.ComboBox cb_numAxis;
        private System.Windows.Forms.Label lbl_controller;
        private System.Windows.Forms.Label lbl_controllerManufacturer;
        private System.Windows.Forms.TextBox tb_controllerManufacturer;
        private System.Windows.Forms.Label lbl_controllerModel;
        private System.Windows.Forms.TextBox tb_controllerModel;
        private System.Windows.Forms.Label lbl_order;
        private System.Windows.Forms.Label lbl_orderNo;
        private System.Windows.Forms.TextBox tb_orderNo;
        private System.Windows.Forms.Label lbl_orderType;
        private System.Windows.Forms.TextBox tb_orderType;
        private System.Windows.Forms.Label lbl_package;
        private System.Windows.Forms.ComboBox cb_package;
        private System.Windows.Forms.Label lbl_5axisOption;
        private System.Windows.Forms.CheckBox chk_5axisOption;
        private System.Windows.Forms.Label lbl_kinematics;
        private System.Windows.Forms.CheckBox chk_kinematics;
    }
}
