/*
 * Shows the parameters of a work-offset update command or a G68 work-plane command as read-only
 * text in the group boxes built by the designer. The constructors build the controls, fill the
 * captions from the string resources and put the placeholder symbol in every value label. When the
 * control loads, the handler checks which kind of command m_cmd holds, fills one row per axis with
 * measured value, offset and feature name, and rebuilds the main table so hidden rows leave no
 * gaps. The SetAxis methods format numbers through m_globalManager and write them through
 * textControl. The load handler relies on InitialResourceString having run first, because it
 * prefixes axis names to captions that method sets.
 */
using NCLiteCore.Commands;
using NCLiteCore.Commands.ConstructedFeature;
using NCLiteCore.Commands.SetMachine;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace NCLiteUI.Forms.CommandInfo
{
    public partial class UpdateWorkOffsetInfo : BaseCmdInfo
    {

        /// <summary>
        /// Does not assign m_cmd here, so the load handler has nothing to fill unless m_cmd is set
        /// some other way.
        /// </summary>
        public UpdateWorkOffsetInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        /// <summary>
        /// The command is only stored here; it is read later by UpdateWorkOffset_Load, not during
        /// construction.
        /// </summary>
        public UpdateWorkOffsetInfo(Command cmd, System.Drawing.Point loc) : base(loc)
        {
            InitializeComponent();
            InitialResourceString();
            this.m_cmd = cmd;
            AutoResize();
        }

        /// <summary>
        /// Each axis box gets the same three captions: value, feature and offset. gb_AxisA and
        /// gb_AxisB get only the generic axis word because the load handler prepends the axis
        /// display name to it. The Major, Minor and Rotate captions are set entirely in the load
        /// handler.
        /// </summary>
        protected override void InitialResourceString()
        {

            groupBox22.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            lbl_workoffset.Text = GlobalResource.StringRes.PCD_TARGET_WORK_OFFSET + ":";

            //Axis 1
            label58.Text = GlobalResource.StringRes.PCD_VALUE + ":";
            label4.Text = GlobalResource.StringRes.PCD_FEATURE + ":";
            label2.Text = GlobalResource.StringRes.PCD_NODE_OFFSET + ":";

            //Axis 2
            label7.Text = GlobalResource.StringRes.PCD_VALUE + ":";
            label5.Text = GlobalResource.StringRes.PCD_FEATURE + ":";
            label1.Text = GlobalResource.StringRes.PCD_NODE_OFFSET + ":";

            //Axis 3
            label13.Text = GlobalResource.StringRes.PCD_VALUE + ":";
            label11.Text = GlobalResource.StringRes.PCD_FEATURE + ":";
            label9.Text = GlobalResource.StringRes.PCD_NODE_OFFSET + ":";

            //Axis 4
            gb_AxisA.Text = GlobalResource.StringRes.PCD_AXIS;
            label19.Text = GlobalResource.StringRes.PCD_VALUE + ":";
            label16.Text = GlobalResource.StringRes.PCD_FEATURE + ":";
            label18.Text = GlobalResource.StringRes.PCD_NODE_OFFSET + ":";

            //Axis 5
            gb_AxisB.Text = GlobalResource.StringRes.PCD_AXIS;
            label12.Text = GlobalResource.StringRes.PCD_VALUE + ":";
            label6.Text = GlobalResource.StringRes.PCD_FEATURE + ":";
            label10.Text = GlobalResource.StringRes.PCD_NODE_OFFSET + ":";

            #region Clear the text

            // Every value label starts as NONE_SYMBOL. An axis whose feature is null, or whose
            // display name is empty, keeps this placeholder because the SetAxis methods return
            // early.
            lbl_axisx.Text = Global.NONE_SYMBOL;
            lbl_axisx_offset.Text = Global.NONE_SYMBOL;
            lbl_axisx_feature.Text = Global.NONE_SYMBOL;

            lbl_axisy.Text = Global.NONE_SYMBOL;
            lbl_axisy_offset.Text = Global.NONE_SYMBOL;
            lbl_axisy_feature.Text = Global.NONE_SYMBOL;

            lbl_axisz.Text = Global.NONE_SYMBOL;
            lbl_axisz_offset.Text = Global.NONE_SYMBOL;
            lbl_axisz_feature.Text = Global.NONE_SYMBOL;

            lbl_axisa.Text = Global.NONE_SYMBOL;
            lbl_axisa_offset.Text = Global.NONE_SYMBOL;
            lbl_axisa_feature.Text = Global.NONE_SYMBOL;

            lbl_axisb.Text = Global.NONE_SYMBOL;
            lbl_axisb_offset.Text = Global.NONE_SYMBOL;
            lbl_axisb_feature.Text = Global.NONE_SYMBOL;
            #endregion
        }

        /// <summary>
        /// Indexes Features with no bounds or null check. Callers test Features[i] for null first,
        /// and for indices 3 and 4 they also check AxisMap.Count first.
        /// </summary>
        private Command GetFeature(CommandUpdateWorkOffset cmd, int i)
        {
            return cmd.Features[i];
        }

        private void UpdateWorkOffset_Load(object sender, EventArgs e)
        {
            if (m_cmd != null)
            {
                if (m_cmd is CommandUpdateWorkOffset)
                {
                    CommandUpdateWorkOffset cmd = m_cmd as CommandUpdateWorkOffset;
                    // The setter writes the updated work-offset name into lbl_target_wko.
                    this.WorkOffsetName = cmd.UpdatedWkoName;

                    double dValue, dMeasuredValue;
                    if (cmd.Features[0] != null)
                    {
                        cmd.GetCommandValue(cmd.AxisMap[0], GetFeature(cmd, 0), out dValue, out dMeasuredValue);
                        // The offset is shown only when Offset[0].Used is set. Otherwise 0 is
                        // passed, which is formatted as a number rather than left as the
                        // placeholder.
                        this.SetAxisX(dMeasuredValue, cmd.Offset[0].Used ? cmd.Offset[0].Val : 0, cmd.Features[0].DisplayName);
                        // The caption is the string form of AxisMap[0], a space, then the
                        // localized axis word.
                        this.gb_Major.Text = cmd.AxisMap[0] + " " + GlobalResource.StringRes.PCD_AXIS;
                    }

                    if (cmd.Features[1] != null)
                    {
                        cmd.GetCommandValue(cmd.AxisMap[1], GetFeature(cmd, 1), out dValue, out dMeasuredValue);
                        this.SetAxisY(dMeasuredValue, cmd.Offset[1].Used ? cmd.Offset[1].Val : 0, cmd.Features[1].DisplayName);
                        this.gb_Minor.Text = cmd.AxisMap[1] + " " + GlobalResource.StringRes.PCD_AXIS;
                    }

                    if (cmd.Features[2] != null)
                    {
                        cmd.GetCommandValue(cmd.AxisMap[2], GetFeature(cmd, 2), out dValue, out dMeasuredValue);
                        this.SetAxisZ(dMeasuredValue, cmd.Offset[2].Used ? cmd.Offset[2].Val : 0, cmd.Features[2].DisplayName);
                        this.gb_Rotate.Text = cmd.AxisMap[2] + " " + GlobalResource.StringRes.PCD_AXIS;
                    }

                    // The && evaluates the count test first, so Features[3] is never read when
                    // AxisMap has three or fewer entries; in that case, or when the feature is
                    // null, the whole A box is hidden.
                    if (cmd.AxisMap.Count > 3 && cmd.Features[3] != null)
                    {
                        cmd.GetCommandValue(cmd.AxisMap[3], GetFeature(cmd, 3), out dValue, out dMeasuredValue);
                        // Builds the caption from the axis display name and the generic axis text
                        // set in InitialResourceString.
                        string stringAxis = cmd.GetDisplayNameFromNCGAxis(cmd.AxisMap[3]) + " " + gb_AxisA.Text;
                        gb_AxisA.Text = stringAxis;
                        this.SetAxisA(dMeasuredValue, cmd.Offset[3].Used ? cmd.Offset[3].Val : 0, cmd.Features[3].DisplayName);
                    }
                    else
                        gb_AxisA.Hide();

                    if (cmd.AxisMap.Count > 4 && cmd.Features[4] != null)
                    {
                        cmd.GetCommandValue(cmd.AxisMap[4], GetFeature(cmd, 4), out dValue, out dMeasuredValue);
                        string stringAxis = cmd.GetDisplayNameFromNCGAxis(cmd.AxisMap[4]) + " " + gb_AxisB.Text;
                        gb_AxisB.Text = stringAxis;
                        this.SetAxisB(dMeasuredValue, cmd.Offset[4].Used ? cmd.Offset[4].Val : 0, cmd.Features[4].DisplayName);
                    }
                    else
                        gb_AxisB.Hide();

                    // Clearing and re-adding puts the rows in a fixed order: header row at 0, then
                    // Major, Minor and Rotate at rows 1 to 3. The designer placed both A and B at
                    // row 4.
                    this.tableLayoutPanel_Main.Controls.Clear();
                    this.tableLayoutPanel_Main.RowCount = cmd.AxisMap.Count;

                    tableLayoutPanel_Main.Controls.Add(tableLayoutPanel5, 0, 0);
                    tableLayoutPanel_Main.Controls.Add(gb_Major, 0, 1);
                    tableLayoutPanel_Main.Controls.Add(gb_Minor, 0, 2);
                    tableLayoutPanel_Main.Controls.Add(gb_Rotate, 0, 3);

                    // nRow++ is a post-increment. With both A and B shown, A goes to row 4 and B
                    // to row 5; with only B shown, B takes row 4.
                    int nRow = 4;
                    if (gb_AxisA.Visible)
                        tableLayoutPanel_Main.Controls.Add(gb_AxisA, 0, nRow++);
                    if (gb_AxisB.Visible)
                        tableLayoutPanel_Main.Controls.Add(gb_AxisB, 0, nRow);
                }

                // Check if the command is a work plane - ensure the order of X-Y-Z for Major-Minor-Rotate axes
                if (m_cmd is CommandG68)
                {
                    // This check runs independently of the one above. It resets the table to the
                    // header plus three axis rows and hides A and B, because a work plane has only
                    // major, minor and rotate parts.
                    tableLayoutPanel_Main.Controls.Clear();
                    tableLayoutPanel_Main.RowCount = 4;
                    tableLayoutPanel_Main.Controls.Add(tableLayoutPanel5, 0, 0);
                    tableLayoutPanel_Main.Controls.Add(gb_Major, 0, 1);
                    tableLayoutPanel_Main.Controls.Add(gb_Minor, 0, 2);
                    tableLayoutPanel_Main.Controls.Add(gb_Rotate, 0, 3);
                    gb_AxisA.Hide();
                    gb_AxisB.Hide();

                    CommandG68 cmd = m_cmd as CommandG68;
                    // The header row that shows the work-offset name is reused for the plane name.
                    lbl_workoffset.Text = GlobalResource.StringRes.PCD_WORK_PLANE + ":";
                    lbl_target_wko.Text = getWorkPlaneText(cmd.G68WorkPlane);
                    // The rotate box is captioned "R" because SetAxisR fills it with an angle.
                    gb_Rotate.Text = "R";
                    if (cmd.G68WorkPlane == Utilities.MeasurementFace.YZ_PLANE)
                    {
                        gb_Major.Text = "Y";
                        gb_Minor.Text = "Z";
                    }
                    else if (cmd.G68WorkPlane == Utilities.MeasurementFace.ZX_PLANE)
                    {
                        gb_Major.Text = "Z";
                        gb_Minor.Text = "X";
                    }
                    else if (cmd.G68WorkPlane == Utilities.MeasurementFace.XY_PLANE)
                    {
                        gb_Major.Text = "X";
                        gb_Minor.Text = "Y";
                    }
                    // Maps the plane to the index of its first axis: YZ gives 1, ZX gives 2, and
                    // XY or any other value gives 0. The minor axis is the next index, mod 3. For
                    // ZX, major is 2 and minor is (2+1)%3 = 0, matching the captions Z and X.
                    int majorAxis = cmd.G68WorkPlane ==  Utilities.MeasurementFace.YZ_PLANE? 1: (cmd.G68WorkPlane == Utilities.MeasurementFace.ZX_PLANE? 2: 0);
                    int minorAxis = ( majorAxis + 1) % 3;
                    int rotateAxis = (majorAxis + 2) % 3;

                    double dValue, dMeasuredValue;
                    if (cmd.MajorCommand != null)
                    {                        
                        cmd.GetCommandValue(cmd.G68WorkPlane, majorAxis, cmd.MajorCommand, out dValue, out dMeasuredValue);
                        // OffsetValues is indexed by role, with 0 for major, 1 for minor and 2 for
                        // rotate, not by machine axis.
                        this.SetAxisX(dMeasuredValue, cmd.OffsetValues[0].Used ? cmd.OffsetValues[0].Val : 0, cmd.MajorCommand.DisplayName);
                    }

                    if (cmd.MinorCommand != null)
                    {
                        cmd.GetCommandValue(cmd.G68WorkPlane, minorAxis, cmd.MinorCommand, out dValue, out dMeasuredValue);
                        this.SetAxisY(dMeasuredValue, cmd.OffsetValues[1].Used ? cmd.OffsetValues[1].Val : 0, cmd.MinorCommand.DisplayName);
                    }

                    if (cmd.RotateCommand != null)
                    {
                        // Passes -1 as the axis index for the rotation instead of one of 0 to 2.
                        cmd.GetCommandValue(cmd.G68WorkPlane, -1, cmd.RotateCommand, out dValue, out dMeasuredValue);
                        this.SetAxisR(dMeasuredValue, cmd.OffsetValues[2].Used ? cmd.OffsetValues[2].Val : 0, cmd.RotateCommand.DisplayName);
                    }
                }
            }
        }

        /// <summary>
        /// Any plane other than the three listed yields an empty string, so the header label
        /// becomes blank.
        /// </summary>
        private string getWorkPlaneText(Utilities.MeasurementFace plane)
        {
            string targetWko = string.Empty;
            switch(plane)
            {
                case Utilities.MeasurementFace.YZ_PLANE:
                    targetWko = "YZ";
                    break;
                case Utilities.MeasurementFace.ZX_PLANE:
                    targetWko = "ZX";
                    break;
                case Utilities.MeasurementFace.XY_PLANE:
                    targetWko = "XY";
                    break;
            }
            return targetWko;
        }

        #region Part 1 Result

        /// <summary>
        /// The property can only be written; it has no getter.
        /// </summary>
        public string WorkOffsetName
        {
            set
            {
                textControl(lbl_target_wko, value);
            }
        }

        #endregion

        /// <summary>
        /// Returns before touching any label when feat is null or empty, so value, offset and
        /// feature are either all written or all left as they were. Numbers use the FormatValue
        /// overload without a ConvertType argument, unlike the angle setters.
        /// </summary>
        public void SetAxisX(double value,double offset, string feat)
        {
            if (string.IsNullOrEmpty(feat))
                return;
            textControl(lbl_axisx, m_globalManager.FormatValue(value, false));
            textControl(lbl_axisx_offset, m_globalManager.FormatValue(offset, false));
            textControl(lbl_axisx_feature, feat);                       
        }

        public void SetAxisY(double value, double offset, string feat)
        {
            if (string.IsNullOrEmpty(feat))
                return;
            textControl(lbl_axisy, m_globalManager.FormatValue(value, false));
            textControl(lbl_axisy_offset, m_globalManager.FormatValue(offset, false));
            textControl(lbl_axisy_feature, feat);
        }

        public void SetAxisZ(double value, double offset, string feat)
        {
            if (string.IsNullOrEmpty(feat))
                return;
            textControl(lbl_axisz, m_globalManager.FormatValue(value, false));
            textControl(lbl_axisz_offset, m_globalManager.FormatValue(offset, false));
            textControl(lbl_axisz_feature, feat);
        }

        /// <summary>
        /// Writes into the same Z-row labels as SetAxisZ but formats both numbers as angles. The
        /// G68 branch uses it for the rotation.
        /// </summary>
        public void SetAxisR(double value, double offset, string feat)
        {
            if (string.IsNullOrEmpty(feat))
                return;
            textControl(lbl_axisz, m_globalManager.FormatValue(value, false, Utilities.ConvertType.Angle));
            textControl(lbl_axisz_offset, m_globalManager.FormatValue(offset, false, Utilities.ConvertType.Angle));
            textControl(lbl_axisz_feature, feat);
        }
        /// <summary>
        /// A and B values and offsets are always formatted as angles, whatever axis AxisMap names
        /// for them.
        /// </summary>
        public void SetAxisA(double value, double offset, string feat)
        {
            if (string.IsNullOrEmpty(feat))
                return;
            textControl(lbl_axisa, m_globalManager.FormatValue(value, false, Utilities.ConvertType.Angle));
            textControl(lbl_axisa_offset, m_globalManager.FormatValue(offset, false, Utilities.ConvertType.Angle));
            textControl(lbl_axisa_feature, feat);
        }

        public void SetAxisB(double value, double offset, string feat)
        {
            if (string.IsNullOrEmpty(feat))
                return;
            textControl(lbl_axisb, m_globalManager.FormatValue(value, false, Utilities.ConvertType.Angle));
            textControl(lbl_axisb_offset, m_globalManager.FormatValue(offset, false, Utilities.ConvertType.Angle));
            textControl(lbl_axisb_feature, feat);
        }
    }
}
