using System;
using System.Windows.Forms;
using GlobalResource;
using Utilities;

namespace NCLiteUI.Forms.Setup
{
    /// <summary>
    /// The user tolerance chart: the plus and minus limit of each tolerance class, in display
    /// units.
    /// </summary>
    public partial class Form_ToleranceSetup : baseForm
    {
        public delegate void TriggerUpdatedButtons();
        public TriggerUpdatedButtons TriggerEvent = null;

        private ToleranceDef[] m_map = new ToleranceDef[0];

        public Form_ToleranceSetup()
        {
            InitializeComponent();
            this.SetTopLevel(false);
            dgv_tolerance.Columns.Add("id", StringRes.PCD_TOLERANCE);
            dgv_tolerance.Columns.Add("ptol", StringRes.PCD_TOLERANCE_PLUS);
            dgv_tolerance.Columns.Add("mtol", StringRes.PCD_TOLERANCE_MINUS);
            dgv_tolerance.Columns[0].ReadOnly = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.Style = 0x40000000 | 0x04000000;    // WS_CHILD | WS_CLIPSIBLINGS
                p.Height = Global.FrameHeight;
                p.Width = Global.FrameWidth;
                p.X = 0;
                p.Y = 0;
                p.Parent = Global.MainHandle;
                return p;
            }
        }

        public void LoadToleranceMap(ToleranceDef[] map)
        {
            m_map = (ToleranceDef[])map.Clone();
            dgv_tolerance.Rows.Clear();
            foreach (ToleranceDef def in m_map)
                dgv_tolerance.Rows.Add(def.id, globalManager.FormatToleranceValue(def.pTol), globalManager.FormatToleranceValue(def.mTol));
            ValidateInputs(false);
        }

        public ToleranceDef[] GetToleranceMap()
        {
            ToleranceDef[] map = (ToleranceDef[])m_map.Clone();
            for (int i = 0; i < map.Length; i++)
            {
                map[i].pTol = globalManager.FormatValue(Global.ConvertToDouble(CellText(i, 1)), ConvertType.HighResLinear);
                map[i].mTol = globalManager.FormatValue(Global.ConvertToDouble(CellText(i, 2)), ConvertType.HighResLinear);
            }
            return map;
        }

        /// <summary>
        /// Every limit must be a number, and no plus limit below its minus limit.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool ok = true;
            for (int i = 0; i < dgv_tolerance.Rows.Count && ok; i++)
            {
                double p, m;
                ok = double.TryParse(CellText(i, 1), out p) && double.TryParse(CellText(i, 2), out m) && p >= m;
            }
            m_bIsInputFieldsReady = ok;
            if (bMsgRequired) FireMsgtoUI(ok, StringRes.MSG_INPUT_VALUE_REQUIRED);
            return ok;
        }

        private string CellText(int row, int col)
        {
            object v = dgv_tolerance.Rows[row].Cells[col].Value;
            return v == null ? string.Empty : v.ToString();
        }

        private void dgv_tolerance_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            ValidateInputs(true);
            if (TriggerEvent != null) TriggerEvent();
        }

        private void Form_ToleranceSetup_Load(object sender, EventArgs e)
        {
            SetFormImage(this, null);
            SetFormTitle(this, StringRes.PCD_TITLE_TOLERANCE_CLASS);
            pb_Image.Hide();
            UpdateMachineStatusInfo(StringRes.MSG_SAVE_CHANGE_ON_SETUP);
        }
    }
}
