/*
 * A user control that edits a ball tool's sphere: center X, Y, Z, diameter and slice angle, each
 * in its own text box. Each property getter parses its box's text to a double and passes it
 * through globalmanager.FormatValue, using eMM for lengths and Angle for the slice angle. Each
 * setter formats the value with the same conversion type and writes the text through
 * Global.textControl. ValidateInput is true only when all five boxes report ValueOkay, checked
 * against the value types set in InitializeComponent: decimal for the center and the angle,
 * positive for the diameter. Localized label texts are applied after the layout is built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using NCLiteCore;

namespace NCLiteUI.Forms.Calibration
{
    /// <summary>
    /// Class is a user control that consisted of all common controls for find sphere center related functions.
    /// </summary>
    public class FindSphereCenterDefControl : UserControl
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// The labels are protected, as is InitialResourceString, so derived controls can reach
        /// them.
        /// </summary>
        protected Label label13;
        protected Label label14;
        protected Label label15;
        protected Label label16;
        protected Label label17;

        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_centerX;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_centerY;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_centerZ;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_diameter;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBox tb_sliceAngle;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="FindSphereCenterDefControl"/> class.
        /// </summary>
        public FindSphereCenterDefControl()
        {            
            InitializeComponent();
            // Must follow InitializeComponent, since the labels are created there and these texts
            // replace the resource texts.
            InitialResourceString();           
        }
        
        #region user control resource string


        protected void InitialResourceString()
        {
            // The label numbers run in reverse: label17 sits in row 0 beside tb_centerX, and
            // label13 sits in row 4 beside tb_sliceAngle.
            label17.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterX; 
            label16.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterY;
            label15.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterZ;
            label14.Text = GlobalResource.StringRes.Form_Caption_Diameter; 
            // Only the slice angle caption gets a colon appended here.
            label13.Text = GlobalResource.StringRes.PCD_SLICE_ANGLE  + ":";
        }
        #endregion

        #region user control property

        /// <summary>
        /// Read once when the control is constructed, and then shared by every property getter and
        /// setter below.
        /// </summary>
        private GlobalManager globalmanager = Core.GlobalManager;

        /// <summary>
        /// Get or set X property of center(ball tool) from textbox.
        /// </summary>
        public double ToolCenterX
        {
            get
            {
                // The parsed text goes through the FormatValue overload with no bool argument. The
                // setter uses the overload with false to turn the value back into text.
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_centerX.PCDText), Utilities.ConvertType.eMM);
            }
            set
            {
                // In the designer the box is set to "0" directly, without globalmanager or
                // Global.textControl.
                if (DesignMode)
                    tb_centerX.PCDText = "0";
                else
                    Global.textControl(tb_centerX, globalmanager.FormatValue(value, false, Utilities.ConvertType.eMM));
            }
        }

        /// <summary>
        /// Get or set Y property of center (ball tool) from textbox 
        /// </summary>
        public double ToolCenterY
        {
            get
            {
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_centerY.PCDText), Utilities.ConvertType.eMM);
            }
            set
            {
                if (DesignMode) 
                    tb_centerY.PCDText = "0";
                else
                    Global.textControl(tb_centerY, globalmanager.FormatValue(value, false, Utilities.ConvertType.eMM));
            }
        }

        /// <summary>
        /// Get or set Z property of center (ball tool) from textbox
        /// </summary>
        public double ToolCenterZ
        {
            get
            {
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_centerZ.PCDText), Utilities.ConvertType.eMM);
            }
            set
            {
                if (DesignMode) 
                    tb_centerZ.PCDText = "0";
                else 
                    Global.textControl(tb_centerZ, globalmanager.FormatValue(value, false, Utilities.ConvertType.eMM));
            }
        }

        /// <summary>
        /// Get or set diameter property (ball tool) from textbox 
        /// </summary>
        public double ToolDiameter
        {
            get
            {
                // The diameter box uses the ePositive value type, unlike the three decimal center
                // boxes.
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_diameter.PCDText), Utilities.ConvertType.eMM);
            }
            set
            {
                if (DesignMode) 
                    tb_diameter.PCDText = "0";
                else 
                    Global.textControl(tb_diameter, globalmanager.FormatValue(value, false, Utilities.ConvertType.eMM));
            }
        }    

        /// <summary>
        /// Get or set sliceangle property (ball tool) from textbox 
        /// </summary>
        public double SliceAngle
        {
            get
            {
                // Uses ConvertType.Angle where the four length properties use eMM.
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_sliceAngle.PCDText), Utilities.ConvertType.Angle);
            }
            set
            {
                if (DesignMode)
                    tb_sliceAngle.PCDText = "0";
                else
                    Global.textControl(tb_sliceAngle, globalmanager.FormatValue(value, false, Utilities.ConvertType.Angle));
            }
        }
        #endregion

        #region user control method

        /// <summary>
        /// Validate inputs for sphere: center X,Y,Z, diameter and slice angle.
        /// </summary>
        /// <returns>True: all inputs are valid, false: at least one input is invalid.</returns>
        public bool ValidateInput()
        {
            bool valueChecking = true;

            // The || stops at the first box that is not ValueOkay, checked in the order X, Y, Z,
            // diameter, slice angle. Any single failure makes the result false.
            if (!this.tb_centerX.ValueOkay ||
                !this.tb_centerY.ValueOkay ||
                !this.tb_centerZ.ValueOkay ||
                !this.tb_diameter.ValueOkay ||
                !this.tb_sliceAngle.ValueOkay)
            {
                valueChecking = false;
            }

            return valueChecking;
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a two-column grid, with the labels in column 0 and the text boxes in column 1 for
        /// rows 0 to 4. It also sets the control's near-black background color.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FindSphereCenterDefControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_centerX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_centerY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_centerZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_diameter = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_sliceAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label13, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label14, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_centerX, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_centerY, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tb_centerZ, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tb_diameter, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_sliceAngle, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Name = "label14";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label17.Name = "label17";
            // 
            // tb_centerX
            // 
            resources.ApplyResources(this.tb_centerX, "tb_centerX");
            ((System.Windows.Forms.Control)this.tb_centerX).Name = "tb_centerX";
            this.tb_centerX.PCDText = "";
            this.tb_centerX.ReadOnly = false;
            this.tb_centerX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            // 
            // tb_centerY
            // 
            resources.ApplyResources(this.tb_centerY, "tb_centerY");
            ((System.Windows.Forms.Control)this.tb_centerY).Name = "tb_centerY";
            this.tb_centerY.PCDText = "";
            this.tb_centerY.ReadOnly = false;
            this.tb_centerY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            // 
            // tb_centerZ
            // 
            resources.ApplyResources(this.tb_centerZ, "tb_centerZ");
            ((System.Windows.Forms.Control)this.tb_centerZ).Name = "tb_centerZ";
            this.tb_centerZ.PCDText = "";
            this.tb_centerZ.ReadOnly = false;
            this.tb_centerZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            // 
            // tb_diameter
            // 
            resources.ApplyResources(this.tb_diameter, "tb_diameter");
            ((System.Windows.Forms.Control)this.tb_diameter).Name = "tb_diameter";
            this.tb_diameter.PCDText = "";
            this.tb_diameter.ReadOnly = false;
            this.tb_diameter.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
            // 
            // tb_sliceAngle
            // 
            resources.ApplyResources(this.tb_sliceAngle, "tb_sliceAngle");
            ((System.Windows.Forms.Control)this.tb_sliceAngle).Name = "tb_sliceAngle";
            this.tb_sliceAngle.PCDText = "";
            this.tb_sliceAngle.ReadOnly = false;
            this.tb_sliceAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            // 
            // FindSphereCenterDefControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FindSphereCenterDefControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
