/*
 * Shows tip-calibration parameters: a rotary axis chosen from a combo box, editable nominal values
 * for length and the I, J and K components, and read-only measured values. On Load the combo is
 * filled with the machine's enabled rotary axes, and a dictionary maps each displayed name to its
 * axis ID. Nominal values are read by parsing and formatting box text, and written as formatted
 * text. Each edit of a nominal box raises TextInputChange. In the designer, reads return neutral
 * values and writes put "0" in the boxes.
 */
using GlobalResource;
using KeyBoard;
using Kinematics;
using NCLiteCore;
using NCLiteUI.Forms.CustomControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;

namespace NCLiteUI.Forms.Calibration
{
    public class TipCalParamControl : UserControl
    {
        #region Event Delegates
        /// <summary>
        /// Raised whenever any of the four nominal boxes changes, with this control as sender.
        /// </summary>
        public event EventHandler TextInputChange;
        #endregion

        #region Member Variables
        private GlobalManager globalmanager = Core.GlobalManager;
        /// <summary>
        /// Maps each displayed axis name to its axis ID; it is built in the Load handler and is
        /// null before that.
        /// </summary>
        private Dictionary<string, MachineAxesEnum> axisDictionary;
        #endregion 

        #region Public Names

        /// <summary>
        /// Returns NONE in the designer. Otherwise the selected display name is translated through
        /// axisDictionary and parsed to an axis ID; with nothing selected, an empty name is parsed.
        /// </summary>
        public MachineAxesEnum AxisID
        {
            get
            {
                if (DesignMode)
                {
                    return MachineAxesEnum.NONE;
                }
                MachineAxesEnum returnAxisDefined = MachineAxesEnum.NONE;
                string axEnum = string.Empty;
                // The combo is read on its own thread through Invoke, so the getter may be called
                // from a worker thread.
                if (InvokeRequired)
                {
                    Invoke(new MethodInvoker(() => 
                    {
                        axEnum = ((cb_axisID.SelectedItem == null) ?
                            string.Empty :
                            NCLiteCore.GlobalUtility.GetName(axisDictionary, cb_axisID.SelectedItem.ToString()));
                    }));
                }
                else
                {
                    axEnum = ((cb_axisID.SelectedItem == null) ?
                        string.Empty :
                        NCLiteCore.GlobalUtility.GetName(axisDictionary, cb_axisID.SelectedItem.ToString()));
                }
                returnAxisDefined = ParseUtility.ParseAxesID(axEnum);

                return returnAxisDefined;
            }
            set
            {
                // Finds the display name of the given axis exactly, searching from the first item.
                // When no item matches, FindStringExact gives -1, which clears the selection.
                int suggestedDisplayIndex = cb_axisID.FindStringExact(GlobalUtility.GetDisplayName(axisDictionary, value), 0);
                cb_axisID.SelectedIndex = suggestedDisplayIndex;
            }
        }
        #endregion

        public TipCalParamControl()
        {
            InitializeComponent();
            InitialResourceString();
        }

        /// <summary>
        /// Replaces the resource captions with the localized strings; the row-6 label shows the
        /// K-component caption.
        /// </summary>
        protected void InitialResourceString()
        {
            label9.Text = StringRes.PCD_AXIS_ID + ":";

            label4.Text = StringRes.PCD_AVERAGE_TOTAL_LENGTH + ":";
            label5.Text = StringRes.PCD_ROTATION_AXIS_I + ":";
            label6.Text = StringRes.PCD_ROTATION_AXIS_J + ":";
            lb_feedRate.Text = StringRes.PCD_ROTATION_AXIS_K + ":";
            label7.Text = StringRes.PCD_TIP_NOMINAL;
            label8.Text = StringRes.Form_Caption_Measured;
        }

        #region Public Accessors
        /// <summary>
        /// Reads the nominal length by converting the box text to a double and formatting it as a
        /// length value; writes format the value before putting it in the box.
        /// </summary>
        public double nominalLength
        {
            get
            {
                if (DesignMode)
                {
                    return 0;
                }
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_nomLength.PCDText), ConvertType.eLength);
            }
            set
            {
                if (DesignMode)
                {
                    tb_nomLength.PCDText = "0";
                }
                else
                {
                    Global.textControl(tb_nomLength, globalmanager.FormatValue(value, true, ConvertType.eLength));
                }
            }
        }
        /// <summary>
        /// Write-only: measured values are shown but never read back from the control.
        /// </summary>
        public double actualLength
        {
            set
            {
                if (DesignMode)
                {
                    tb_measLength.Text = "0";
                }
                else
                {
                    Global.textControl(tb_measLength, globalmanager.FormatValue(value, true, ConvertType.eLength));
                }
            }
        }
        public double nominalAxisI
        {
            get
            {
                if (DesignMode)
                {
                    return 0;
                }
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_nomAxisI.PCDText), ConvertType.eLength);
            }
            set
            {
                if (DesignMode)
                {
                    tb_nomAxisI.PCDText = "0";
                }
                else
                {
                    // The vector components are written with vector formatting rather than length
                    // formatting.
                    Global.textControl(tb_nomAxisI, globalmanager.FormatVectorValue(value, true));
                }
            }
        }

        public double actualAxisI
        {
            set
            {
                if (DesignMode)
                {
                    tb_measAxisI.Text = "0";
                }
                else
                {
                    Global.textControl(tb_measAxisI, globalmanager.FormatVectorValue(value, true));             
                }
            }
        }

        public double nominalAxisJ
        {
            get
            {
                if (DesignMode)
                {
                    return 0;
                }
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_nomAxisJ.PCDText), ConvertType.eLength);
            }
            set
            {
                if (DesignMode)
                {
                    tb_nomAxisJ.PCDText = "0";
                }
                else
                {
                    Global.textControl(tb_nomAxisJ, globalmanager.FormatVectorValue(value, true));
                }
            }
        }
        public double actualAxisJ
        {
            set
            {
                if (DesignMode)
                {
                    tb_measAxisJ.Text = "0";
                }
                else
                {
                    Global.textControl(tb_measAxisJ, globalmanager.FormatVectorValue(value, true));
                }
            }
        }

        public double nominalAxisK
        {
            get
            {
                if (DesignMode)
                {
                    return 0;
                }
                return globalmanager.FormatValue(Global.ConvertToDouble(tb_nomAxisK.PCDText), ConvertType.eLength);
            }
            set
            {
                if (DesignMode)
                {
                    tb_nomAxisK.PCDText = "0";
                }
                else
                {
                    Global.textControl(tb_nomAxisK, globalmanager.FormatVectorValue(value, true));
                }
            }
        }
        public double actualAxisK
        {
            set
            {
                if (DesignMode)
                {
                    tb_measAxisK.Text = "0";
                }
                else
                {
                    Global.textControl(tb_measAxisK, globalmanager.FormatVectorValue(value, true));
                }
            }
        }

        /// <summary>
        /// Valid only when all four nominal boxes report an acceptable value; the read-only
        /// measured boxes are not checked.
        /// </summary>
        public bool ValidateInput()
        {
            bool isValid = true;
            if (tb_nomLength.ValueOkay == false || tb_nomAxisI.ValueOkay == false
                || tb_nomAxisJ.ValueOkay == false || tb_nomAxisK.ValueOkay == false)
            {
                isValid = false;
            }
            return isValid;
        }

        #endregion

        #region Nom events 
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (TextInputChange != null)
                TextInputChange(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only enabled rotary axes are listed, in the machine's axis order, and the first one is
        /// selected when any exist.
        /// </summary>
        private void TipCalParamControl_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                axisDictionary = new Dictionary<string, MachineAxesEnum>();
                MachineManager machineMgr = Core.MachineManager;
                List<string> axisList = new List<string>();
                for (int i = 0; i < machineMgr.Axes.Length; ++i)
                {
                    if (machineMgr.Axes[i].AxisEnabled == false ||
                        machineMgr.Axes[i].KinematicsType != AxisType.eROTARY)
                    {
                        // only enabled rotary axes are added
                        continue;
                    }
                    axisList.Add(machineMgr.Axes[i].DisplayedName);
                    // Display names must be unique among enabled rotary axes, because
                    // Dictionary.Add throws on a duplicate key.
                    axisDictionary.Add(machineMgr.Axes[i].DisplayedName, machineMgr.Axes[i].MaptoNCGAxisID);
                }

                ComboBoxUtil.ChangeItemHeight(cb_axisID, axisList);
                // Nothing is selected when the machine has no enabled rotary axis.
                if (cb_axisID.Items.Count > 0)
                    cb_axisID.SelectedIndex = 0;
            }
        }

        #endregion

        /// <summary>
        /// Switches the axis combo and nominal boxes together. The nominal boxes start read-only,
        /// so they can be edited only after a call with true, and the measured boxes stay read-only
        /// whatever is passed.
        /// </summary>
        public void EnableUIControls(bool bEnabled)
        {
            cb_axisID.Enabled = bEnabled;
            tb_nomLength.ReadOnly = !bEnabled;
            tb_nomAxisI.ReadOnly = !bEnabled;
            tb_nomAxisJ.ReadOnly = !bEnabled;
            tb_nomAxisK.ReadOnly = !bEnabled;
        }

        #region Component Designer generated code

        private IContainer components = null;

        private TableLayoutPanel tableLayoutPanel1;
        protected TextBox tb_measLength;
        protected TextBox tb_measAxisI;
        protected TextBox tb_measAxisJ;
        protected TextBox tb_measAxisK;
        protected Label lb_feedRate;
        protected Label label4;
        protected Label label5;
        protected Label label6;
        protected Label label7;
        protected Label label8;
        protected Label label9;
        private ComboBox cb_axisID;
        private PCDStarTextBox tb_nomLength;
        private PCDStarTextBox tb_nomAxisI;
        private PCDStarTextBox tb_nomAxisJ;
        private PCDStarTextBox tb_nomAxisK;

        /// <summary>
        /// Disposes the designer container, if one was created, before the base control's own
        /// disposal.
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
        /// Places the controls on a grid: the axis label and combo are in row 0, the nominal and
        /// measured headers in row 2, and length, I, J and K in rows 3 to 6. Nominal boxes span
        /// columns 1–2 and measured boxes sit in column 3.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TipCalParamControl));
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lb_feedRate = new Label();
            this.tb_measLength = new TextBox();
            this.tb_measAxisI = new TextBox();
            this.tb_measAxisJ = new TextBox();
            this.tb_measAxisK = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.cb_axisID = new ComboBox();
            this.tb_nomLength = new PCDStarTextBox();
            this.tb_nomAxisI = new PCDStarTextBox();
            this.tb_nomAxisJ = new PCDStarTextBox();
            this.tb_nomAxisK = new PCDStarTextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lb_feedRate, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.tb_measLength, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_measAxisI, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_measAxisJ, 3, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_measAxisK, 3, 6);
            this.tableLayoutPanel1.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.label7, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.label8, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cb_axisID, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomLength, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomAxisI, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomAxisJ, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.tb_nomAxisK, 1, 6);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lb_feedRate
            // 
            resources.ApplyResources(this.lb_feedRate, "lb_feedRate");
            this.lb_feedRate.FlatStyle = FlatStyle.System;
            this.lb_feedRate.Name = "lb_feedRate";
            // 
            // tb_measLength
            // 
            resources.ApplyResources(this.tb_measLength, "tb_measLength");
            this.tb_measLength.Name = "tb_measLength";
            this.tb_measLength.ReadOnly = true;
            this.tb_measLength.TabStop = false;
            // 
            // tb_measAxisI
            // 
            resources.ApplyResources(this.tb_measAxisI, "tb_measAxisI");
            this.tb_measAxisI.Name = "tb_measAxisI";
            this.tb_measAxisI.ReadOnly = true;
            this.tb_measAxisI.TabStop = false;
            // 
            // tb_measAxisJ
            // 
            resources.ApplyResources(this.tb_measAxisJ, "tb_measAxisJ");
            this.tb_measAxisJ.Name = "tb_measAxisJ";
            this.tb_measAxisJ.ReadOnly = true;
            this.tb_measAxisJ.TabStop = false;
            // 
            // tb_measAxisK
            // 
            resources.ApplyResources(this.tb_measAxisK, "tb_measAxisK");
            this.tb_measAxisK.Name = "tb_measAxisK";
            this.tb_measAxisK.ReadOnly = true;
            this.tb_measAxisK.TabStop = false;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.FlatStyle = FlatStyle.System;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.FlatStyle = FlatStyle.System;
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
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.FlatStyle = FlatStyle.System;
            this.label9.Name = "label9";
            // 
            // cb_axisID
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.cb_axisID, 2);
            resources.ApplyResources(this.cb_axisID, "cb_axisID");
            this.cb_axisID.DropDownHeight = 200;
            this.cb_axisID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_axisID.FormattingEnabled = true;
            this.cb_axisID.Name = "cb_axisID";
            // 
            // tb_nomLength
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomLength, 2);
            resources.ApplyResources(this.tb_nomLength, "tb_nomLength");
            ((Control)this.tb_nomLength).Name = "tb_nomLength";
            this.tb_nomLength.PCDText = "";
            this.tb_nomLength.ReadOnly = true;
            this.tb_nomLength.TextEntryMode = EntryMode.eNumeric;
            this.tb_nomLength.ValueType = eTextType.ePositive;
            this.tb_nomLength.WarningStarVisibility = false;
            this.tb_nomLength.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // tb_nomAxisI
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomAxisI, 2);
            resources.ApplyResources(this.tb_nomAxisI, "tb_nomAxisI");
            ((Control)this.tb_nomAxisI).Name = "tb_nomAxisI";
            this.tb_nomAxisI.PCDText = "";
            this.tb_nomAxisI.ReadOnly = true;
            this.tb_nomAxisI.TextEntryMode = EntryMode.eNumeric;
            this.tb_nomAxisI.ValueType = eTextType.eDecimal;
            this.tb_nomAxisI.WarningStarVisibility = false;
            this.tb_nomAxisI.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // tb_nomAxisJ
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomAxisJ, 2);
            resources.ApplyResources(this.tb_nomAxisJ, "tb_nomAxisJ");
            ((Control)this.tb_nomAxisJ).Name = "tb_nomAxisJ";
            this.tb_nomAxisJ.PCDText = "";
            this.tb_nomAxisJ.ReadOnly = true;
            this.tb_nomAxisJ.TextEntryMode = EntryMode.eNumeric;
            this.tb_nomAxisJ.ValueType = eTextType.eDecimal;
            this.tb_nomAxisJ.WarningStarVisibility = false;
            this.tb_nomAxisJ.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // tb_nomAxisK
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.tb_nomAxisK, 2);
            resources.ApplyResources(this.tb_nomAxisK, "tb_nomAxisK");
            ((Control)this.tb_nomAxisK).Name = "tb_nomAxisK";
            this.tb_nomAxisK.PCDText = "";
            this.tb_nomAxisK.ReadOnly = true;
            this.tb_nomAxisK.TextEntryMode = EntryMode.eNumeric;
            this.tb_nomAxisK.ValueType = eTextType.eDecimal;
            this.tb_nomAxisK.WarningStarVisibility = false;
            this.tb_nomAxisK.TextChangedEvent += new EventHandler(this.PCDTextChanged);
            // 
            // TipCalParamControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TipCalParamControl";
            this.Load += new EventHandler(this.TipCalParamControl_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
