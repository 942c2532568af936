/*
 * Shows the measured geometry of one rotary axis in read-only boxes: its pivot or center, rotation
 * vector, offsets and two angles. Each of these boxes is paired with an editable box that holds a
 * variable number. InitControl lists the machine's rotary axes and selects the first, which fires
 * the selection handler. That handler clears the variable boxes, decides whether the offset rows
 * are shown and loads the values. Typing the first variable number numbers the later visible boxes
 * in sequence and checks the range with the machine manager. GetDataArray then collects each
 * visible, filled pair as a variable-number/value entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Kinematics;
using NCLiteCore;
using NCLiteCore.Schema.Wrist;
using System.Collections.Concurrent;
using Utilities;

namespace NCLiteUI.Forms.CustomControl
{
    public class AxisParameterControl : UserControl
    {
        public delegate void PCDMSGEvent(String txt);// Output Message
        /// <summary>
        /// Receives status texts for the host to display. Every call site checks it for null first,
        /// so the control works with no subscriber.
        /// </summary>
        public NCGEventMSGHandler eventControlMessage = null;

        /// <summary>
        /// Holds the result of the last CheckAllTextBoxes run and starts false until a check
        /// passes.
        /// </summary>
        private bool _IsAllValid = false;

        private System.ComponentModel.IContainer components = null;
        private GroupBox gb_tableWrist;
        private TableLayoutPanel tlp_tableControl;
        private Label label4;
        private Label label5;
        private Label label6;
        private TextBox tb_x;
        private TextBox tb_y;
        private TextBox tb_z;
        private TextBox tb_i;
        private TextBox tb_j;
        private TextBox tb_k;
        private TextBox tb_ox;
        private TextBox tb_oy;
        private TextBox tb_oz;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label lbl_Angle1Title;
        private TextBox tb_Angle1;
        private Label label13;
        private Label label14;
        private Label label15;
        private Label lbl_offsetX;
        private Label lbl_offsetY;
        private Label lbl_offsetZ;
        private TextBox tb_Angle2;
        private Label lbl_Angle2Title;
        private PCDStarTextBox tb_1;
        private PCDStarTextBox tb_2;
        private PCDStarTextBox tb_3;
        private PCDStarTextBox tb_4;
        private PCDStarTextBox tb_5;
        private PCDStarTextBox tb_6;
        private PCDStarTextBox tb_7;
        private PCDStarTextBox tb_8;
        private PCDStarTextBox tb_9;
        private PCDStarTextBox tb_10;
        private PCDStarTextBox tb_11;
        private ComboBox cb_AxisID;

        public AxisParameterControl()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because the labels it retitles are created
            // there; it replaces their resource texts with strings from GlobalResource.
            InitialResourceString();
        }

        protected void InitialResourceString()
        {
            this.gb_tableWrist.Text = GlobalResource.StringRes.PCD_ROTARY_AXIS;	
            this.label4.Text = GlobalResource.StringRes.PCD_AXIS_ID + ":";              
            this.label5.Text = GlobalResource.StringRes.Form_Caption_Measured;		   
            this.label6.Text = GlobalResource.StringRes.PCD_VARIABLE;		          
            this.label13.Text = GlobalResource.StringRes.PCD_CENTER_X;
            this.label14.Text = GlobalResource.StringRes.PCD_CENTER_Y;
            this.label15.Text = GlobalResource.StringRes.PCD_CENTER_Z;
            this.lbl_offsetX.Text = GlobalResource.StringRes.PCD_OFFSET_X;
            this.lbl_offsetY.Text = GlobalResource.StringRes.PCD_OFFSET_Y;	           
            this.lbl_offsetZ.Text = GlobalResource.StringRes.PCD_OFFSET_Z;
            this.label19.Text = GlobalResource.StringRes.PCD_ROTATION_AXIS_I;
            this.label20.Text = GlobalResource.StringRes.PCD_ROTATION_AXIS_J;
            this.label21.Text = GlobalResource.StringRes.PCD_ROTATION_AXIS_K;
            this.lbl_Angle1Title.Text = GlobalResource.StringRes.PCD_TEXT_FOR_WRITE_VAR_ANGLE_IN_X; 
            this.lbl_Angle2Title.Text = GlobalResource.StringRes.PCD_TEXT_FOR_WRITE_VAR_ANGLE_IN_Y;         
        }

        /// <summary>
        /// Written by CheckAllTextBoxes, but also settable from outside, so its value reflects
        /// whichever wrote last.
        /// </summary>
        public bool IsAllValid
        {
            get
            {
                return _IsAllValid;
            }
            set
            {
                _IsAllValid = value;
            }
        }

        //-------------------------------------------------------------------------
        // Initialize control with wrist information
        //-------------------------------------------------------------------------
        public void InitControl()
        {
            MachineManager mach = Core.MachineManager;
            List<RotaryAxisData> axislist = new List<RotaryAxisData>();
            List<string> axisNamelist = new List<string>();
            bool retStatus = mach.GetRotaryAxesFromMachine(out axislist);

            if (retStatus)
            {
                // Collects the display name of each rotary axis; the selection handler later
                // parses these same strings back into MachineAxesEnum.
                IEnumerator ie = axislist.GetEnumerator();
                while (ie.MoveNext())
                {
                    RotaryAxisData axis = ie.Current as RotaryAxisData;
                    axisNamelist.Add(axis.AxisName.ToString());
                }
                ComboBoxUtil.ChangeItemHeight(cb_AxisID, axisNamelist);
                // Setting the selection raises SelectedIndexChanged, so the first axis is loaded
                // as soon as the list is set up.
                cb_AxisID.SelectedItem = cb_AxisID.Items[0];
            }
        }

        private void cb_AxisID_SelectedIndexChanged(object sender, EventArgs e)
        {
            MachineManager mach = Core.MachineManager;
            // The combo text came from AxisName.ToString() in InitControl, so Enum.Parse maps it
            // back to the same enum value.
            MachineAxesEnum axisName = (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), cb_AxisID.SelectedItem.ToString());
            RotaryAxisData axis = mach.GetRotaryAxisFromMachine(axisName);
            // Clears the old variable numbers before loading, so numbers typed for the previous
            // axis are not reused for this one.
            ClearVariables();
            // On wrist machines, a HeadCRadial axis shows no offsets and a Wrist axis does; any
            // other kinematics type loads nothing after the clear. Without wrists, an axis is
            // treated as a head with offsets when there is more than one table and it is not the
            // dominant axis. Otherwise it is handled like a table with no offset rows.
            if (mach.NumWrists > 0)
            {
                if (axis.AxisDef.KinematicsType == AxisType.HeadCRadial)
                {
                    ShowAxisOffset(false);
                    LoadAxisValue(axis, false);
                    // Rewrites the three labels as center labels because the wrist path in
                    // LoadAxisValue can switch them to shift labels.
                    label13.Text = GlobalResource.StringRes.PCD_MSG_CENTER + " X";
                    label14.Text = GlobalResource.StringRes.PCD_MSG_CENTER + " Y";
                    label15.Text = GlobalResource.StringRes.PCD_MSG_CENTER + " Z";
                }
                else if (axis.AxisDef.KinematicsType == AxisType.Wrist)
                {
                    ShowAxisOffset(true);
                    LoadAxisValue(axis, true);
                }
            }
            else
            {
                if (mach.NumTables > 1 && mach.MachineDominantAxis != axis.AxisName)		// this is a head
                {
                    ShowAxisOffset(true);
                    LoadAxisValue(axis, true);
                }
                else
                {
                    ShowAxisOffset(false);
                    LoadAxisValue(axis, false);
                }
            }
        }

        /// <summary>
        /// Also hides variable boxes tb_4 to tb_6. Hidden boxes are skipped by UpdateAll numbering,
        /// by CheckAllTextBoxes validation and by GetDataArray collection.
        /// </summary>
        private void ShowAxisOffset(bool bVisible)
        {
            lbl_offsetX.Visible = bVisible;
            lbl_offsetY.Visible = bVisible;
            lbl_offsetZ.Visible = bVisible;

            tb_ox.Visible = bVisible;
            tb_oy.Visible = bVisible;
            tb_oz.Visible = bVisible;

            tb_4.Visible = bVisible;
            tb_5.Visible = bVisible;
            tb_6.Visible = bVisible;
        }

        /// <summary>
        /// A HeadCRadial axis takes its position and vector from its own axis definition; any other
        /// type takes them from the tip manager's wrist head position and axis vector. Lengths are
        /// formatted with NORMALTODISPLAY and vector components with Vector.
        /// </summary>
        private void LoadAxisValue(RotaryAxisData axis, bool needOffset)
        {
            GlobalManager gm = Core.GlobalManager;
            MachineManager mach = Core.MachineManager;
            TipManager tman = Core.TipManager;

            // Load the the PivotXYZ & Normal
            if (axis.AxisDef.KinematicsType == AxisType.HeadCRadial)	                            // rotary 
            {
                tb_x.Text = gm.FormatValue(axis.AxisDef.PivotXYZ[0], false, ConvertType.NORMALTODISPLAY);
                tb_y.Text = gm.FormatValue(axis.AxisDef.PivotXYZ[1], false, ConvertType.NORMALTODISPLAY);
                tb_z.Text = gm.FormatValue(axis.AxisDef.PivotXYZ[2], false, ConvertType.NORMALTODISPLAY);
                tb_i.Text = gm.FormatValue(axis.AxisDef.RotationIJK[0], false, ConvertType.Vector);
                tb_j.Text = gm.FormatValue(axis.AxisDef.RotationIJK[1], false, ConvertType.Vector);
                tb_k.Text = gm.FormatValue(axis.AxisDef.RotationIJK[2], false, ConvertType.Vector);
            }
            else
            {	                                                                                  // wrist
                tb_x.Text = gm.FormatValue(tman.WristHeadPosition[0], false, ConvertType.NORMALTODISPLAY);
                tb_y.Text = gm.FormatValue(tman.WristHeadPosition[1], false, ConvertType.NORMALTODISPLAY);
                tb_z.Text = gm.FormatValue(tman.WristHeadPosition[2], false, ConvertType.NORMALTODISPLAY);
                tb_i.Text = gm.FormatValue(tman.WristAxisVector[0], false, ConvertType.Vector);
                tb_j.Text = gm.FormatValue(tman.WristAxisVector[1], false, ConvertType.Vector);
                tb_k.Text = gm.FormatValue(tman.WristAxisVector[2], false, ConvertType.Vector);
            }

            double[] angles = new double[2] { 0, 0 };
            // The angle boxes are written only when AngleBetween returns true; otherwise they keep
            // whatever text they already had.
            if (mach.AngleBetween(axis.AxisName, ref angles[0], ref angles[1]))
            {
                tb_Angle1.Text = gm.FormatValue(angles[0], false, ConvertType.Angle);
                tb_Angle2.Text = gm.FormatValue(angles[1], false, ConvertType.Angle);
            }

            //find any offsets
            double[] offsets = new double[3];
            // offsets starts as zeros, so zeros are displayed whenever no branch below fills it.
            if (needOffset)
            {
                double[] shift = new double[3];
                if (axis.AxisDef.KinematicsType == AxisType.HeadCRadial)      // if it's a rotary axis head
                {
                    // The table offset is filled in place through the ref array.
                    mach.TableOffset(ref offsets);
                }
                else                                                         // if it's a wrist
                {
                    WristCalDataProvider wristCalData = new WristCalDataProvider();
                    // The load result is kept and tested below together with the axis match.
                    // GetWrist is still called even if loading failed.
                    bool wristCalDataLoaded = wristCalData.LoadFile();

                    eSpindleType spType = Core.GlobalManager.SaveSpindleType;
                    WristHeadWrist hw = wristCalData.GetWrist(axis.AxisName, spType);

                    // Shifts and offsets are computed only when the file loaded and the calibrated
                    // wrist's axis converts to this axis; otherwise the offset boxes show zeros
                    // and the labels are left as they were.
                    if (wristCalDataLoaded && WristCalData.Convert(hw.AxisID) == axis.AxisName)
                    {
                        // Subtracts 6 from the axis enum value to get an index, then takes the
                        // other two coordinate indices cyclically. For an enum value of 7, index
                        // is 1, yAxisIndex is 2 and zAxisIndex is 0. The shift is filled at
                        // indices 2 and 0, and shift[1] stays 0.
                        int index = (int)axis.AxisName - 6;
                        int yAxisIndex = (index + 1) % 3;
                        int zAxisIndex = (index + 2) % 3;

                        double[] rotaryPivot = new double[3];
                        double[] rotaryCenter = new double[3];
                        CalibrationSettings calSettings = new CalibrationSettings(hw);
                        CalibrationResults calResults = new CalibrationResults(hw);
                        calSettings.ArtifactCenter.CopyTo(rotaryCenter, 0);
                        calResults.RotateCenter.CopyTo(rotaryPivot, 0);

                        // The shift on each of the two other coordinates is the calibration
                        // artifact center minus the calibrated rotation center. Example: center 50
                        // and pivot 48 give a shift of 2.
                        shift[yAxisIndex] = rotaryCenter[yAxisIndex] - rotaryPivot[yAxisIndex];
                        shift[zAxisIndex] = rotaryCenter[zAxisIndex] - rotaryPivot[zAxisIndex];
                        offsets = tman.ComputeTheOffsetsWith0_90Angles();
                        // In this case the X/Y/Z rows switch meaning: they are relabeled as shift
                        // and overwrite the wrist head position written earlier.
                        label13.Text = GlobalResource.StringRes.PCD_SHIFT + " X";
                        label14.Text = GlobalResource.StringRes.PCD_SHIFT + " Y";
                        label15.Text = GlobalResource.StringRes.PCD_SHIFT + " Z";
                        tb_x.Text = gm.FormatValue(shift[0], false, ConvertType.NORMALTODISPLAY);    // show shift
                        tb_y.Text = gm.FormatValue(shift[1], false, ConvertType.NORMALTODISPLAY);
                        tb_z.Text = gm.FormatValue(shift[2], false, ConvertType.NORMALTODISPLAY);
                    }
                }
                tb_ox.Text = gm.FormatValue(offsets[0], false, ConvertType.NORMALTODISPLAY);
                tb_oy.Text = gm.FormatValue(offsets[1], false, ConvertType.NORMALTODISPLAY);
                tb_oz.Text = gm.FormatValue(offsets[2], false, ConvertType.NORMALTODISPLAY);
            }
        }

        /// <summary>
        /// Searches depth first through nested child controls and returns the first control whose
        /// Name matches, or null. The variable boxes sit inside the table panel inside the group
        /// box, not directly on this control.
        /// </summary>
        private Control GetControlByName(string ctrlName, Control area)
        {
            Control ctrl = null;
            foreach (Control c in area.Controls)
            {
                if (c.Name.Equals(ctrlName))
                {
                    ctrl = c;
                    break;
                }
                else if (c.Controls.Count > 0)
                {
                    ctrl = GetControlByName(ctrlName, c);
                    if (ctrl != null)
                    {
                        break;
                    }
                }
            }
            return ctrl;
        }

        private void tb_1_TextChangedEvent(object sender, EventArgs e)
        {
            // An empty first number reports that input is required and returns without renumbering
            // the other boxes.
            if(string.IsNullOrEmpty(tb_1.PCDText))
            {
                if (eventControlMessage != null)
                    this.eventControlMessage(GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
                return;
            }
            int startVariable = int.Parse(tb_1.PCDText);
            // UpdateAll returns how many later boxes it numbered, so the checked range runs from
            // the start number to the last assigned number. Example: start 100 with offsets hidden
            // numbers tb_2, tb_3 and tb_7 to tb_11 as 101 to 107, and the range checked is 100 to
            // 107.
            int iIncrement = UpdateAll(startVariable);
            MachineManager mach = Core.MachineManager;
            VariableNumberCheck status = mach.CheckVariableRanges(startVariable, startVariable + iIncrement);
            // Any status other than ExistVariableCheckOk sends the erase-variable warning; only an
            // OK status sends the write confirmation.
            if (status != VariableNumberCheck.ExistVariableCheckOk)
            {
                if (eventControlMessage != null)
                    this.eventControlMessage(GlobalResource.StringRes.MSG_WARNING_ERASE_VARIABLE);
            }
            else
            {
                if (eventControlMessage != null)
                    this.eventControlMessage(GlobalResource.StringRes.MSG_CONFIRM_ROT_DATA_TO_WRITE);
            }
        }

        /// <summary>
        /// Finds tb_1 to tb_11 by name. The first visible box whose value is not okay stops the
        /// loop with false, and hidden boxes count as valid. If no box were found, the previous
        /// IsAllValid value would be returned unchanged.
        /// </summary>
        public bool CheckAllTextBoxes()
        {
            string ctrlName = "tb_";
            int height = 0;
            for (int index = 1; index <= 11; index++)
            {
                string val = string.Format("{0}{1}", ctrlName, index);
                PCDStarTextBox textBox = GetControlByName(val, this) as PCDStarTextBox;
                if (textBox != null)
                {
                    if (textBox.Visible && !textBox.ValueOkay)
                    {
                        IsAllValid = false;
                        break;
                    }
                    else
                    {
                        IsAllValid = true;
                        height++;
                    }
                }
            }
            return IsAllValid;
        }

        /// <summary>
        /// Empties all eleven variable boxes, visible or not, so hidden offset rows do not keep
        /// numbers from an earlier axis.
        /// </summary>
        private void ClearVariables()
        {
            string ctrlName = "tb_";
            int height = 0;
            for (int index = 1; index <= 11; index++)
            {
                string val = string.Format("{0}{1}", ctrlName, index);
                PCDStarTextBox textBox = GetControlByName(val, this) as PCDStarTextBox;
                if (textBox != null)
                {
                    textBox.PCDText = string.Format("{0}", string.Empty);
                    height++;
                }
            }
        }

        private int UpdateAll(int value)
        {
            // Increments first so tb_2 gets start + 1. Each visible box from tb_2 to tb_11 takes
            // the next number, and hidden boxes are skipped without using one, so the numbers stay
            // consecutive.
            value++;
            string ctrlName = "tb_";
            int height = 0;
            for (int index = 2; index <= 11; index++)
            {
                string val = string.Format("{0}{1}", ctrlName, index);
                PCDStarTextBox textBox = GetControlByName(val, this) as PCDStarTextBox;
                if (textBox != null && textBox.Visible == true)
                {
                    textBox.PCDText = string.Format("{0}", value++);
                    height++;
                }
            }
            return height;
        }

        /// <summary>
        /// The pairs follow the table rows: tb_1 to tb_3 go with X/Y/Z, tb_4 to tb_6 with offsets,
        /// tb_7 to tb_9 with I/J/K, and tb_10 and tb_11 with the two angles. A pair is left out
        /// unless both boxes are visible and non-empty.
        /// </summary>
        public void GetDataArray(out ArrayList listObj)
        {
            listObj = new ArrayList();
            AddToArrayList(ref listObj, tb_1, tb_x);
            AddToArrayList(ref listObj, tb_2, tb_y);
            AddToArrayList(ref listObj, tb_3, tb_z);
            AddToArrayList(ref listObj, tb_4, tb_ox);
            AddToArrayList(ref listObj, tb_5, tb_oy);
            AddToArrayList(ref listObj, tb_6, tb_oz);
            AddToArrayList(ref listObj, tb_7, tb_i);
            AddToArrayList(ref listObj, tb_8, tb_j);
            AddToArrayList(ref listObj, tb_9, tb_k);
            AddToArrayList(ref listObj, tb_10, tb_Angle1);
            AddToArrayList(ref listObj, tb_11, tb_Angle2);
        }

        /// <summary>
        /// Entries are boxed KeyValuePair&lt;int, double&gt; values, so readers of the ArrayList
        /// must cast them back.
        /// </summary>
        private void AddToArrayList(ref ArrayList listObj, int varNumber, double val)
        {
            KeyValuePair<int, double> kv = new KeyValuePair<int, double>(varNumber, val);
            listObj.Add(kv);
        }

        private void AddToArrayList(ref ArrayList listObj, PCDStarTextBox varTextObj, TextBox valTextObj)
        {
            GlobalManager gm = Core.GlobalManager;
            // The value is parsed back from the displayed text, so it carries only the precision
            // and units that FormatValue put on screen.
            if (varTextObj.Visible == true && valTextObj.Visible == true && !string.IsNullOrEmpty(varTextObj.PCDText) && !string.IsNullOrEmpty(valTextObj.Text))
            {
                int varNum = int.Parse(varTextObj.PCDText);
                double val = double.Parse(valTextObj.Text);
                AddToArrayList(ref listObj, varNum, val);
            }
        }

        /// <summary>
        /// Shared by tb_2 to tb_11. Editing one of these boxes re-validates every visible box
        /// rather than renumbering, unlike tb_1.
        /// </summary>
        private void tb_2_TextChangedEvent(object sender, EventArgs e)
        {
            if(!CheckAllTextBoxes())
            {
                if (eventControlMessage != null)
                    this.eventControlMessage(GlobalResource.StringRes.MSG_WARNING_ERASE_VARIABLE);
            }
            else
            {
                if (eventControlMessage != null)
                    this.eventControlMessage(GlobalResource.StringRes.MSG_CONFIRM_ROT_DATA_TO_WRITE);
            }
        }

        /// <summary>
        /// Disposes the designer component container when it exists, then lets the base class
        /// release the child controls.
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
        /// Variable boxes span two table columns and accept numeric entry of positive integers,
        /// with the warning star shown. Each box wires its own change handler.
        /// </summary>
        private void SetupVariableTextBox(PCDStarTextBox textBox, string name, System.ComponentModel.ComponentResourceManager resources, EventHandler handler)
        {
            this.tlp_tableControl.SetColumnSpan(textBox, 2);
            resources.ApplyResources(textBox, name);
            // The name must keep the tb_N pattern, because the validation, clearing and numbering
            // loops find boxes by building that string.
            textBox.Name = name;
            textBox.PCDText = "";
            textBox.ReadOnly = false;
            textBox.TextEntryMode = KeyBoard.EntryMode.Numeric;
            textBox.ValueType = eTextType.ePositiveInteger;
            textBox.WarningStarVisibility = true;
            textBox.TextChangedEvent += handler;
        }

        /// <summary>
        /// Value boxes are read-only and left out of the tab order; only LoadAxisValue writes their
        /// text.
        /// </summary>
        private void SetupValueTextBox(TextBox textBox, string name, System.ComponentModel.ComponentResourceManager resources)
        {
            resources.ApplyResources(textBox, name);
            textBox.Name = name;
            textBox.ReadOnly = true;
            textBox.TabStop = false;
        }

        /// <summary>
        /// Applies resource settings and the name, and optionally spans two columns, as used by the
        /// row titles in column 0.
        /// </summary>
        private void SetupLabel(Label label, string name, System.ComponentModel.ComponentResourceManager resources, bool spanTwoColumns)
        {
            resources.ApplyResources(label, name);
            if (spanTwoColumns)
            {
                this.tlp_tableControl.SetColumnSpan(label, 2);
            }
            label.Name = name;
        }

        /// <summary>
        /// Builds the grid: the axis combo is in row 0, column headers in row 1, and rows 2 to 12
        /// hold titles in column 0, values in column 2 and variable boxes in column 3. Offset rows
        /// 5 to 7 come before the I/J/K rows 8 to 10, the same order GetDataArray pairs them in.
        /// Layout is suspended while controls and handlers are added, then resumed.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AxisParameterControl));
            this.gb_tableWrist = new GroupBox();
            this.tlp_tableControl = new TableLayoutPanel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.tb_x = new TextBox();
            this.tb_y = new TextBox();
            this.tb_z = new TextBox();
            this.tb_i = new TextBox();
            this.tb_j = new TextBox();
            this.tb_k = new TextBox();
            this.tb_ox = new TextBox();
            this.tb_oy = new TextBox();
            this.tb_oz = new TextBox();
            this.label19 = new Label();
            this.label20 = new Label();
            this.label21 = new Label();
            this.lbl_Angle1Title = new Label();
            this.tb_Angle1 = new TextBox();
            this.label13 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.lbl_offsetX = new Label();
            this.lbl_offsetY = new Label();
            this.lbl_offsetZ = new Label();
            this.tb_Angle2 = new TextBox();
            this.lbl_Angle2Title = new Label();
            this.tb_1 = new PCDStarTextBox();
            this.tb_2 = new PCDStarTextBox();
            this.tb_3 = new PCDStarTextBox();
            this.tb_4 = new PCDStarTextBox();
            this.tb_5 = new PCDStarTextBox();
            this.tb_6 = new PCDStarTextBox();
            this.tb_7 = new PCDStarTextBox();
            this.tb_8 = new PCDStarTextBox();
            this.tb_9 = new PCDStarTextBox();
            this.tb_10 = new PCDStarTextBox();
            this.tb_11 = new PCDStarTextBox();
            this.cb_AxisID = new ComboBox();
            this.gb_tableWrist.SuspendLayout();
            this.tlp_tableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_tableWrist
            // 
            this.gb_tableWrist.Controls.Add(this.tlp_tableControl);
            resources.ApplyResources(this.gb_tableWrist, "gb_tableWrist");
            this.gb_tableWrist.Name = "gb_tableWrist";
            this.gb_tableWrist.TabStop = false;
            // 
            // tlp_tableControl
            // 
            resources.ApplyResources(this.tlp_tableControl, "tlp_tableControl");
            this.tlp_tableControl.Controls.Add(this.label4, 0, 0);
            this.tlp_tableControl.Controls.Add(this.label5, 2, 1);
            this.tlp_tableControl.Controls.Add(this.label6, 4, 1);
            this.tlp_tableControl.Controls.Add(this.tb_x, 2, 2);
            this.tlp_tableControl.Controls.Add(this.tb_y, 2, 3);
            this.tlp_tableControl.Controls.Add(this.tb_z, 2, 4);
            this.tlp_tableControl.Controls.Add(this.tb_i, 2, 8);
            this.tlp_tableControl.Controls.Add(this.tb_j, 2, 9);
            this.tlp_tableControl.Controls.Add(this.tb_k, 2, 10);
            this.tlp_tableControl.Controls.Add(this.tb_ox, 2, 5);
            this.tlp_tableControl.Controls.Add(this.tb_oy, 2, 6);
            this.tlp_tableControl.Controls.Add(this.tb_oz, 2, 7);
            this.tlp_tableControl.Controls.Add(this.label19, 0, 8);
            this.tlp_tableControl.Controls.Add(this.label20, 0, 9);
            this.tlp_tableControl.Controls.Add(this.label21, 0, 10);
            this.tlp_tableControl.Controls.Add(this.lbl_Angle1Title, 0, 11);
            this.tlp_tableControl.Controls.Add(this.tb_Angle1, 2, 11);
            this.tlp_tableControl.Controls.Add(this.label13, 0, 2);
            this.tlp_tableControl.Controls.Add(this.label14, 0, 3);
            this.tlp_tableControl.Controls.Add(this.label15, 0, 4);
            this.tlp_tableControl.Controls.Add(this.lbl_offsetX, 0, 5);
            this.tlp_tableControl.Controls.Add(this.lbl_offsetY, 0, 6);
            this.tlp_tableControl.Controls.Add(this.lbl_offsetZ, 0, 7);
            this.tlp_tableControl.Controls.Add(this.tb_Angle2, 2, 12);
            this.tlp_tableControl.Controls.Add(this.lbl_Angle2Title, 0, 12);
            this.tlp_tableControl.Controls.Add(this.tb_1, 3, 2);
            this.tlp_tableControl.Controls.Add(this.tb_2, 3, 3);
            this.tlp_tableControl.Controls.Add(this.tb_3, 3, 4);
            this.tlp_tableControl.Controls.Add(this.tb_4, 3, 5);
            this.tlp_tableControl.Controls.Add(this.tb_5, 3, 6);
            this.tlp_tableControl.Controls.Add(this.tb_6, 3, 7);
            this.tlp_tableControl.Controls.Add(this.tb_7, 3, 8);
            this.tlp_tableControl.Controls.Add(this.tb_8, 3, 9);
            this.tlp_tableControl.Controls.Add(this.tb_9, 3, 10);
            this.tlp_tableControl.Controls.Add(this.tb_10, 3, 11);
            this.tlp_tableControl.Controls.Add(this.tb_11, 3, 12);
            this.tlp_tableControl.Controls.Add(this.cb_AxisID, 2, 0);
            this.tlp_tableControl.Name = "tlp_tableControl";
            // 
            // labels
            // 
            SetupLabel(this.label4, "label4", resources, true);
            SetupLabel(this.label5, "label5", resources, false);
            SetupLabel(this.label6, "label6", resources, false);
            // 
            // measured values
            // 
            SetupValueTextBox(this.tb_x, "tb_x", resources);
            SetupValueTextBox(this.tb_y, "tb_y", resources);
            SetupValueTextBox(this.tb_z, "tb_z", resources);
            SetupValueTextBox(this.tb_i, "tb_i", resources);
            SetupValueTextBox(this.tb_j, "tb_j", resources);
            SetupValueTextBox(this.tb_k, "tb_k", resources);
            SetupValueTextBox(this.tb_ox, "tb_ox", resources);
            SetupValueTextBox(this.tb_oy, "tb_oy", resources);
            SetupValueTextBox(this.tb_oz, "tb_oz", resources);
            SetupLabel(this.label19, "label19", resources, true);
            SetupLabel(this.label20, "label20", resources, true);
            SetupLabel(this.label21, "label21", resources, true);
            SetupLabel(this.lbl_Angle1Title, "lbl_Angle1Title", resources, true);
            SetupValueTextBox(this.tb_Angle1, "tb_Angle1", resources);
            SetupLabel(this.label13, "label13", resources, true);
            SetupLabel(this.label14, "label14", resources, true);
            SetupLabel(this.label15, "label15", resources, true);
            SetupLabel(this.lbl_offsetX, "lbl_offsetX", resources, true);
            SetupLabel(this.lbl_offsetY, "lbl_offsetY", resources, true);
            SetupLabel(this.lbl_offsetZ, "lbl_offsetZ", resources, true);
            SetupValueTextBox(this.tb_Angle2, "tb_Angle2", resources);
            SetupLabel(this.lbl_Angle2Title, "lbl_Angle2Title", resources, true);
            // 
            // variable numbers
            // 
            SetupVariableTextBox(this.tb_1, "tb_1", resources, new EventHandler(this.tb_1_TextChangedEvent));
            SetupVariableTextBox(this.tb_2, "tb_2", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_3, "tb_3", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_4, "tb_4", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_5, "tb_5", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_6, "tb_6", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_7, "tb_7", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_8, "tb_8", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_9, "tb_9", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_10, "tb_10", resources, new EventHandler(this.tb_2_TextChangedEvent));
            SetupVariableTextBox(this.tb_11, "tb_11", resources, new EventHandler(this.tb_2_TextChangedEvent));
            // 
            // cb_AxisID
            // 
            this.tlp_tableControl.SetColumnSpan(this.cb_AxisID, 3);
            resources.ApplyResources(this.cb_AxisID, "cb_AxisID");
            this.cb_AxisID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_AxisID.FormattingEnabled = true;
            this.cb_AxisID.DropDownHeight = 200;
            this.cb_AxisID.Name = "cb_AxisID";
            this.cb_AxisID.SelectedIndexChanged += new EventHandler(this.cb_AxisID_SelectedIndexChanged);
            // 
            // AxisParameterControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.FromArgb(11, 11, 11);
            this.Controls.Add(this.gb_tableWrist);
            this.Name = "AxisParameterControl";
            this.gb_tableWrist.ResumeLayout(false);
            this.tlp_tableControl.ResumeLayout(false);
            this.tlp_tableControl.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
