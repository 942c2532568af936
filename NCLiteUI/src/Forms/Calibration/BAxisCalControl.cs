/*
 * A user control that holds the calibration position angles in a list box and the number of probe
 * points per sphere in a text box. The host form fills and reads the angles through WristAngleList
 * and the point count through NumPointsPerSphere. Edits in the text box are passed on as
 * TextInputChange so the host can call ValidateInput, and EnableUIControls switches both inputs
 * together. The constructor must run InitializeComponent first, because the child-control fields
 * stay null until it runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NCLiteCore;

namespace NCLiteUI.Forms.Calibration
{
    /// <summary>
    /// Class is a user control that consisted of all the common parameters used in C, B and A axis calibration form.
    /// </summary>
    public class BAxisCalControl : UserControl
    {        
        /// <summary>
        /// Implement property changed event for edit controls.
        /// </summary>
        public event EventHandler TextInputChange;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Items are stored as doubles by the WristAngleList setter and turned back into numbers by
        /// the getter through their text.
        /// </summary>
        private System.Windows.Forms.ListBox lb_axisCalPositions;
        private System.Windows.Forms.Label lbl_warningAngleList;
        private NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited tb_pointsPerSphere;

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="BAxisCalControl"/> class.
        /// </summary>
        public BAxisCalControl()
        {            
            InitializeComponent();
            
            // The default of 5 sits above the LowerLimit of 4 set in InitializeComponent. It is
            // assigned before the handler is attached, so even if this assignment raises
            // TextChangedEvent, no TextInputChange reaches the host during construction.
            tb_pointsPerSphere.PCDText = "5";
            tb_pointsPerSphere.TextChangedEvent += new EventHandler(PointPerSphereTextChange);

            // Runs after InitializeComponent, so these texts replace the ones ApplyResources set
            // on the labels.
            InitialResourceString();                      
        }

        #region user control resource string

        protected void InitialResourceString()
        {
            this.label1.Text = GlobalResource.StringRes.PCD_ALL_POSITION_ANGLES + ":";
            this.label2.Text = GlobalResource.StringRes.PCD_POINTS_PER_SPHERE + ":";           
        }
        #endregion

        #region user control property

        private GlobalManager globalmanager = Core.GlobalManager;

        /// <summary>
        /// Get or set wrist angle list property (from listbox).
        /// </summary>
        public List<double> WristAngleList
        {
            // Builds a new list on every read, so changing the returned list does not change the
            // list box. An empty list box gives an empty list.
            get
            {
                List<double> angleTemp = new List<double>();
                foreach (object angleValue in this.lb_axisCalPositions.Items)
                {
                    // Each item goes through ToString and Global.ConvertToDouble; an item added as
                    // 12.5 comes back from the text "12.5".
                    string angleText = angleValue.ToString();
                    double angle = Global.ConvertToDouble(angleText);
                    angleTemp.Add(angle);
                }
                return angleTemp;
            }
            set
            {
                // In the designer, or when given null, the current items are left as they are.
                if (DesignMode || value == null) return;

                this.lb_axisCalPositions.Items.Clear();

                foreach (double val in value)
                {
                    this.lb_axisCalPositions.Items.Add(val);
                }

                ValidateInput();               
            }
        }    
    
        /// <summary>
        /// Get or set numpoints per sphere property (from textbox).
        /// </summary>
        public int NumPointsPerSphere 
        {
            get
            {
                // The text is parsed again on every read; nothing is cached.
                return Global.ConvertToInt(this.tb_pointsPerSphere.PCDText);
            }
            set
            {
                if (!DesignMode) 
                    Global.textControl(this.tb_pointsPerSphere, value.ToString());
            }
        }

        #endregion

        #region user control method

        /// <summary>
        /// Validate numbers of point per sphere input.
        /// </summary>
        /// <returns>True: inputs are valid, false: inputs are invalid.</returns>
        public bool ValidateInput()
        {
            // Only the points-per-sphere box is checked; the angle list plays no part in the
            // result.
            bool valueChecking = true;

            if (!this.tb_pointsPerSphere.ValueOkay)
            {
                valueChecking = false;
            }

            return valueChecking;
        }

        private void PointPerSphereTextChange(object sender, EventArgs e)
        {
            // The null check covers the case where no handler is attached, since invoking an event
            // with no subscribers would throw.
            if (TextInputChange != null)
                TextInputChange(this, EventArgs.Empty);
        }
        
        public void EnableUIControls(bool bEnabled)
        {
            // The text box is made read-only rather than disabled, while the list box is fully
            // disabled.
            this.tb_pointsPerSphere.ReadOnly = !bEnabled;
            this.lb_axisCalPositions.Enabled = bEnabled;
        }


        #endregion

        private void lb_axisCalPositions_DrawItem(object sender, DrawItemEventArgs e)
        {
            // The list box uses OwnerDrawFixed, so its items are painted only through this shared
            // helper.
            NCLiteUI.Forms.Utility.ListBoxHelper.DrawItemEvent(sender, e, 9);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the labels in column 0 and the inputs beside them, with the angle list spanning
        /// four rows. It sets the points box to accept only positive integers with a lower limit of
        /// 4.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BAxisCalControl));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lb_axisCalPositions = new System.Windows.Forms.ListBox();
            this.lbl_warningAngleList = new System.Windows.Forms.Label();
            this.tb_pointsPerSphere = new NCLiteUI.Forms.CustomControl.PCDStarTextBoxLimited();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.lb_axisCalPositions, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_warningAngleList, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_pointsPerSphere, 1, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            this.tableLayoutPanel1.SetRowSpan(this.label1, 4);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lb_axisCalPositions
            // 
            resources.ApplyResources(this.lb_axisCalPositions, "lb_axisCalPositions");
            this.lb_axisCalPositions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_axisCalPositions.FormattingEnabled = true;
            this.lb_axisCalPositions.Name = "lb_axisCalPositions";
            this.tableLayoutPanel1.SetRowSpan(this.lb_axisCalPositions, 4);
            this.lb_axisCalPositions.TabStop = false;
            this.lb_axisCalPositions.Tag = "";
            this.lb_axisCalPositions.UseTabStops = false;
            this.lb_axisCalPositions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_axisCalPositions_DrawItem);
            // 
            // lbl_warningAngleList
            // 
            resources.ApplyResources(this.lbl_warningAngleList, "lbl_warningAngleList");
            this.lbl_warningAngleList.ForeColor = System.Drawing.Color.Red;
            this.lbl_warningAngleList.Name = "lbl_warningAngleList";
            // 
            // tb_pointsPerSphere
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_pointsPerSphere, 2);
            resources.ApplyResources(this.tb_pointsPerSphere, "tb_pointsPerSphere");
            this.tb_pointsPerSphere.LowerLimit = 4D;
            ((System.Windows.Forms.Control)this.tb_pointsPerSphere).Name = "tb_pointsPerSphere";
            this.tb_pointsPerSphere.PCDText = "";
            this.tb_pointsPerSphere.ReadOnly = false;
            this.tb_pointsPerSphere.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_pointsPerSphere.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_pointsPerSphere.WarningStarVisibility = true;
            // 
            // BAxisCalControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "BAxisCalControl";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
