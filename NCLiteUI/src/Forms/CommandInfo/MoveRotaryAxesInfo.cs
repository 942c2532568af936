/*
 * Shows the target of a rotary-axes move: one row for each A, B or C axis in the command, the safe
 * point as X, Y and Z, the primary direction, and an extra W row for one OEM. The Load handler
 * first hides every optional row, then reshows only the rows that the command's axis list and the
 * OEM setting call for.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Utilities;
using NCLiteCore.Commands;
using NCLiteCore;

namespace NCLiteUI.Forms.CommandInfo
{
    public partial class MoveRotaryAxesInfo : BaseCmdInfo
    {
        public MoveRotaryAxesInfo()
        {
            InitializeComponent();
            InitialResourceString();
        }

        public MoveRotaryAxesInfo(CommandMoveRotaryAxes cmd, System.Drawing.Point loc)
            :base(loc)
        {
            InitializeComponent();

            InitialResourceString();
            m_cmd = cmd;
            AutoResize();
        }

        protected override void InitialResourceString()
        {
            groupBox1.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            // Only the group and section captions are set here; each axis title comes from that
            // axis's DisplayName at load, and the safe-point captions label11 to label13 keep
            // their resource text.
            label6.Text = GlobalResource.StringRes.PCD_ROTARY_AXES;
            label10.Text = GlobalResource.StringRes.PCD_SAFE_POINT;
            label1.Text = GlobalResource.StringRes.PCD_PRIMARY_DIRECTION;
        }

        private void RotTableInfo_Load(object sender, EventArgs e)
        {
            CommandMoveRotaryAxes cmd = this.m_cmd as CommandMoveRotaryAxes;
            GlobalManager gm = this.m_globalManager;           
           
            if (cmd != null)
            {                
                // All three axis rows and the W row start hidden, so an axis missing from the
                // command's list leaves its row out entirely.
                visibleControl(lbl_titleA, false);
                visibleControl(lbl_rotA, false);
                visibleControl(lbl_titleB, false);
                visibleControl(lbl_rotB, false);
                visibleControl(lbl_titleC, false);
                visibleControl(lbl_rotC, false);

                visibleControl(lbl_WValue, false);
                visibleControl(lbl_WName, false);

                List<RotaryAxisData> raList;
                cmd.GetAxesList(out raList);

                // An empty list skips the loop, so only the safe point and primary direction rows
                // are filled.
                if (raList.Count > 0)
                {
                    System.Collections.IEnumerator en = raList.GetEnumerator();

                    while (en.MoveNext())
                    {
                        RotaryAxisData ast = en.Current as RotaryAxisData;

                        // The axis name picks the row; a name other than A, B or C matches no case
                        // and gets no row, and if the same axis came twice the later entry's text
                        // would replace the earlier one. Target values go through FormatAngleValue
                        // with true as the second argument.
                        switch (ast.AxisName)
                        {
                            case Kinematics.MachineAxesEnum.A:
                                visibleControl(lbl_titleA, true);
                                visibleControl(lbl_rotA, true);
                                textControl(lbl_titleA, ast.DisplayName);
                                textControl(lbl_rotA, gm.FormatAngleValue(ast.TargetValue, true));
                                break;
                            case Kinematics.MachineAxesEnum.B:
                                visibleControl(lbl_titleB, true);
                                visibleControl(lbl_rotB, true);
                                textControl(lbl_titleB, ast.DisplayName);
                                textControl(lbl_rotB, gm.FormatAngleValue(ast.TargetValue, true));
                                break;
                            case Kinematics.MachineAxesEnum.C:
                                visibleControl(lbl_titleC, true);
                                visibleControl(lbl_rotC, true);
                                textControl(lbl_titleC, ast.DisplayName);
                                textControl(lbl_rotC, gm.FormatAngleValue(ast.TargetValue, true));
                                break;
                        }
                    }
                }

                // Indices 0, 1 and 2 of NominalMeasurePoint fill the X, Y and Z safe-point labels,
                // each formatted as a linear value.
                this.textControl(this.lbl_safeX, gm.FormatValue(cmd.NominalMeasurePoint[0], false, ConvertType.eLinear));
                this.textControl(this.lbl_safeY, gm.FormatValue(cmd.NominalMeasurePoint[1], false, ConvertType.eLinear));
                this.textControl(this.lbl_safeZ, gm.FormatValue(cmd.NominalMeasurePoint[2], false, ConvertType.eLinear));
                this.textControl(this.lbl_primaryDirection, GlobalEnumToString.PrimaryDirectionToString[cmd.PrimaryDirection]);

                // Text is set before this check, so on JALVOTEC only the row's visibility changes.
                if(NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.JALVOTEC)
                {
                    visibleControl(this.lbl_primaryDirection, false);
                    visibleControl(this.label1, false);
                }

                // The W row is shown only when both the sub-spindle flag and the TALRODEX OEM
                // hold; StrokeEndPosition is formatted with eAngle, not eLinear.
                if (gm.IsSubSpindle && NCGUtility.OEM == global::Utility.NC.Metrology.eOEMType.TALRODEX)
                {                    
                   this.visibleControl(this.lbl_WName, true);
                   this.visibleControl(this.lbl_WValue, true);
                   this.textControl(this.lbl_WValue, gm.FormatValue(cmd.StrokeEndPosition, true, ConvertType.eAngle));
                }
            }
        }
    }
}
