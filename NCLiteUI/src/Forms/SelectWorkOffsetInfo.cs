/*
 * Shows the parameters of a select-work-offset command: the offset name, its X, Y and Z values
 * and, for enabled rotary axes, A, B and C. The constructor that takes a command stores it and
 * resizes the panel. The load handler reads the machine's work offset shift and shows each command
 * value minus that shift through SetXYZ and SetA, SetB and SetC. The parameterless constructor
 * stores no command, so load fills in nothing.
 */
using System;
using System.Windows.Forms;
using NCLiteCore;
using NCLiteCore.Commands;
using Kinematics;
using NCLiteUI.Forms.CommandInfo;

namespace NCLiteUI.Forms
{
    /// <summary>
    /// 選擇工件座標指令顯示
    /// </summary>
    public partial class SelectWorkOffsetInfo : BaseCmdInfo
    {
        #region Constructor
        /// <summary>
        /// 建構子
        /// </summary>
        public SelectWorkOffsetInfo()
        {
            this.InitializeComponent();
            this.InitialResourceString();
        }
        /// <summary>
        /// 建構子
        /// </summary>
        public SelectWorkOffsetInfo(CommandSelectWorkOffset cmd, System.Drawing.Point loc)
            : base(loc)
        {
            this.InitializeComponent();
            this.InitialResourceString();

            this.m_cmd = cmd;
            this.AutoResize(); //調整size
        }
        #endregion Constructor

        protected override void InitialResourceString()
        {
            this.groupBox22.Text = GlobalResource.StringRes.Form_Caption_Parameters;
            this.label82.Text = GlobalResource.StringRes.PCD_SELECTED_WORK_OFFSET;
        }

        private void SelectWorkOffsetInfo_Load(object sender, EventArgs e)
        {
            CommandSelectWorkOffset cmd = this.m_cmd as CommandSelectWorkOffset;
            GlobalManager globalManager = this.m_globalManager;
            MachineAxes shift = new MachineAxes();

            MachineManager machineManager = Core.MachineManager;
            // The shift is filled through ref and subtracted from each axis below; a command X of
            // 100 with a shift X of 5 is shown as 95.
            machineManager.GetMachineWorkOffsetShift(ref shift);

            if (cmd != null)
            {
                // Rotary captions start hidden, and each one is shown only by its SetA, SetB or
                // SetC call, which runs only when that axis is enabled on the machine.
                this.lbl_A.Visible = false;
                this.lbl_B.Visible = false;
                this.lbl_C.Visible = false;
                this.WorkOffsetName = cmd.WorkOffset.gName;
                this.SetXYZ(cmd.WorkOffset.gAxes.X - shift.X, cmd.WorkOffset.gAxes.Y - shift.Y, cmd.WorkOffset.gAxes.Z - shift.Z);

                if (machineManager.IsRotaryAxisEnabled(MachineAxesEnum.A))
                {
                    this.SetA(cmd.WorkOffset.gAxes.A - shift.A);
                }
                if (machineManager.IsRotaryAxisEnabled(MachineAxesEnum.B))
                {
                    this.SetB(cmd.WorkOffset.gAxes.B - shift.B);
                }
                if (machineManager.IsRotaryAxisEnabled(MachineAxesEnum.C))
                {
                    this.SetC(cmd.WorkOffset.gAxes.C - shift.C);
                }
            }
        }

        #region Property
        public string WorkOffsetName
        {
            set { this.textControl(this.lbl_target_wko, value); }
        }

        public void SetXYZ(double x, double y, double z)
        {
            GlobalManager globalManager = this.m_globalManager;
            // Each linear value is formatted by GlobalManager.FormatValue with ConvertType.NONE
            // and written through textControl.
            this.textControl(this.lbl_axisx, globalManager.FormatValue(x, false, Utilities.ConvertType.NONE));
            this.textControl(this.lbl_axisy, globalManager.FormatValue(y, false, Utilities.ConvertType.NONE));
            this.textControl(this.lbl_axisz, globalManager.FormatValue(z, false, Utilities.ConvertType.NONE));
        }

        /// <summary>
        /// 設定A軸顯示資訊
        /// </summary>
        /// <param name="value"> 值(角度)</param>
        public void SetA(double value)
        {
            GlobalManager globalManager = this.m_globalManager;
            // Each rotary setter also reveals its own caption, so it works on its own without the
            // load handler.
            this.lbl_A.Visible = true;
            this.textControl(this.lbl_axisA, globalManager.FormatAngleValue(value, true));
        }
        /// <summary>
        /// 設定B軸顯示資訊
        /// </summary>
        /// <param name="value">值(角度)</param>
        public void SetB(double value)
        {
            GlobalManager globalManager = this.m_globalManager;
            this.lbl_B.Visible = true;
            this.textControl(this.lbl_axisB, globalManager.FormatAngleValue(value, true));
        }
        /// <summary>
        /// 設定C軸顯示資訊
        /// </summary>
        /// <param name="value">值(角度)</param>
        public void SetC(double value)
        {
            GlobalManager globalManager = this.m_globalManager;
            this.lbl_C.Visible = true;
            MachineManager machine = Core.MachineManager;
            // Unlike A and B, the C caption text is replaced with the machine's GetRTDisplayName
            // result before the angle is shown.
            this.lbl_C.Text = machine.GetRTDisplayName();
            this.textControl(this.lbl_axisC, globalManager.FormatAngleValue(value, true));
        }
        #endregion Property
    }
}
