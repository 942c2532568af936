/*
 * Shows a sphere or ring probe-calibration screen. The user enters the target diameter and center,
 * the nominal tip diameter, feed rate, prehit, point count and work offset, and the measured
 * results are written back through setter-only properties. Every star textbox and the work-offset
 * list route edits into ValidateInputs, which picks the first failing rule, sets
 * m_bIsInputFieldsReady and posts one message to the UI. The numeric getters parse the box text
 * with Global.ConvertToDouble and pass it through globalManager.FormatValue as a POSITION. In the
 * designer they return zeros instead. The Load handler uses m_formtype to choose the title, image
 * and default point count.
 */
using System;
using System.Windows.Forms;

using NCLiteCore;
using HelperLib.Constant;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Utility.NC.Metrology;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.Counter;

using SMcMaster;
using UserControlLibrary.Views.Controls;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Calibration
{
	/// <summary>
	/// Embedded as a child window, not a top-level form. Overrides the baseForm hooks
	/// (CheckCounterExist, CheckNominalAvailable, ClearAllInput, EnableControls, LogScreen,
	/// ValidateInputs) so the host can drive it the same way as its other screens.
	/// </summary>
	public class Form_Base_Calibration : baseForm
	{
		#region Designer controls

		private System.Windows.Forms.GroupBox gb_param;
		private System.Windows.Forms.Label lbl_prehit;
		protected System.Windows.Forms.Label lb_feedRate;
		protected System.Windows.Forms.Label lbl_date;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		protected System.Windows.Forms.GroupBox gb_target;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Target;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ToolDiameter;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_ToolPosition;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_workoffset;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
		protected System.Windows.Forms.ComboBox cb_workoffset;
		protected System.Windows.Forms.Label lbl_warningWKselect;
		private System.Windows.Forms.Panel panel_counter;
		private System.Windows.Forms.GroupBox gb_check;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		protected System.Windows.Forms.CheckBox chk_showdetails;
		private System.Windows.Forms.Label label1;
		protected System.Windows.Forms.GroupBox gb_tipOffset;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel14;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Label label47;
		private System.Windows.Forms.GroupBox gb_probe;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
		private System.Windows.Forms.Label lbl_tipName;
		private System.Windows.Forms.Label lbl_tipD;
		private System.Windows.Forms.Label lbl_tipPocket;
		private System.Windows.Forms.Label lbl_tipTolerance;
		private System.Windows.Forms.Label lbl_tipmeas;
		private System.Windows.Forms.Label lbl_tipnorminal;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private PCDStarTextBox tb_tip_Diameter_nom;
		private PCDStarTextBox tb_Diameter;
		private PCDStarTextBox tb_centerZ;
		private PCDStarTextBox tb_centerY;
		private PCDStarTextBox tb_centerX;
		private PCDStarTextBox tb_feedRate;
		private PCDStarTextBox tb_prehit;
		private PCDTextBox tb_tipoffset_NominalX;
		private PCDTextBox tb_tipoffset_NominalY;
		private PCDTextBox tb_tipoffset_NominalZ;
		private PCDTextBox tb_formerror_nominal;
		private PCDTextBox tb_formerror_tolerance;
		private PCDTextBox tb_formerror_measure;
		private PCDTextBox tb_tipoffset_toleranceZ;
		private PCDTextBox tb_tipoffset_MeasZ;
		private PCDTextBox tb_tipoffset_toleranceY;
		private PCDTextBox tb_tipoffset_MeasY;
		private PCDTextBox tb_tipoffset_toleranceX;
		private PCDTextBox tb_tipoffset_MeasX;
		private PCDTextBox tb_tip_diameter_meas;
		private PCDTextBox tb_tip_Diameter_tol;
		private PCDTextBox tb_probePocket;
		private PCDTextBox tb_fileName;
		private System.Windows.Forms.Label lbl_numberOfPoint;
		private PCDStarTextBox tb_numberOfPoints;
        protected CustomizedTitleBar hostedComponent1; 
		#endregion

		#region delegate declaration
		public Invokingdelegate eventSelectWorkOffset = null;
		#endregion

		/// <summary>
		/// Read twice: by InitialResourceString in the constructor, to word the point-count label,
		/// and by the Load handler. Changing it through set_FormType after construction therefore
		/// changes only what Load does, not the label.
		/// </summary>
		private CommandType m_formtype = CommandType.COMMAND_SPHERE_CALIBRATION;  // Set Default type

		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Backs TableAngles and is not used elsewhere in the form, so callers own its contents.
		/// </summary>
		double[] _angles = new double[3]; // table angle should be 0 on Make form so it is default setting.
		/// <summary>
		/// The order matters: m_formtype must be set before InitialResourceString reads it. The
		/// controls must exist (InitializeComponent) before the resource strings and the work list
		/// touch them. SetTopLevel(false) lets the form sit inside the parent given in
		/// CreateParams.
		/// </summary>
		public Form_Base_Calibration(CommandType formtype)
		{
			m_formtype = formtype;
			InitializeComponent();
			InitialResourceString();

			this.SetTopLevel(false);
            InitializeWorkList();
            // Adds a stricter rule on top of the ePositive value type, so feed rate and prehit
            // must parse to a number above zero.
            tb_feedRate.event_RuleForInputValue += RuleForNoneZeroPositive;
            tb_prehit.event_RuleForInputValue += RuleForNoneZeroPositive;
		}

		protected override void InitialResourceString() {
			// Replaces the designer's resource text with the current GlobalResource strings. It
			// runs once from the constructor.
			this.gb_param.Text = GlobalResource.StringRes.Form_Caption_Parameters;			
			this.lb_feedRate.Text = GlobalResource.StringRes.Form_Caption_FeedRate;
			this.lbl_prehit.Text = GlobalResource.StringRes.Form_Caption_Prehit;
			this.chk_showdetails.Text = GlobalResource.StringRes.Form_Base_Calibration_Show_Details;
			this.gb_probe.Text = GlobalResource.StringRes.PCD_PROBE ;
			this.lbl_tipmeas.Text = GlobalResource.StringRes.Form_Select_Probe_Measured;
			this.lbl_tipnorminal.Text = GlobalResource.StringRes.Form_Select_Probe_Nominal;
			this.lbl_tipTolerance.Text = GlobalResource.StringRes.Form_Base_Calibration_Tolerance;
			this.lbl_tipD.Text = GlobalResource.StringRes.Form_Select_Probe_Tip_Diameter;
			this.lbl_tipPocket.Text = GlobalResource.StringRes.Form_Probe_Control_Pocket;
			this.lbl_tipName.Text = GlobalResource.StringRes.Form_Base_Calibration_Name;
			this.gb_tipOffset.Text = GlobalResource.StringRes.PCD_TIP_OFFSET;
			this.label45.Text = GlobalResource.StringRes.Form_Caption_X;
			this.label46.Text = GlobalResource.StringRes.Form_Caption_Y;
			this.label47.Text = GlobalResource.StringRes.Form_Caption_Z;
			this.label43.Text = GlobalResource.StringRes.Form_Base_Calibration_Form_Error;
			this.gb_target.Text = GlobalResource.StringRes.Form_Caption_Target;
			this.label13.Text = GlobalResource.StringRes.Form_Caption_Diameter;
            this.label8.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterX;
            this.label6.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterY;
            this.label10.Text = GlobalResource.StringRes.Form_Base_Calibration_CenterZ;
			this.label11.Text = GlobalResource.StringRes.Form_Caption_WorkOffset;
			this.label42.Text = GlobalResource.StringRes.Form_Select_Probe_Measured;
			this.label44.Text = GlobalResource.StringRes.Form_Select_Probe_Nominal;
			this.label41.Text = GlobalResource.StringRes.Form_Base_Calibration_Tolerance;
            // Sphere forms count points on the equator and every other type counts points on the
            // ring. The choice is made from m_formtype as it stands at construction.
            this.lbl_numberOfPoint.Text = (m_formtype == CommandType.COMMAND_SPHERE_CALIBRATION)
            ? GlobalResource.StringRes.Form_Base_Calibration_Number_Of_Points_On_The_EQUATOR
            : GlobalResource.StringRes.Form_Base_Calibration_Number_Of_Points_On_The_Ring;
		}

		/// <summary>
		/// Runs last in the Load handler and disables the work-offset list. EnableControls never
		/// re-enables it.
		/// </summary>
		protected override void OEM_initialize() {
			enableControl(cb_workoffset, false);
		}
        #region PCD rule
        /// <summary>
        /// Returns false for null or empty text and for any value at or below zero. For example,
        /// "0" and "-1.5" fail and "0.01" passes. Non-numeric text goes to double.Parse unchecked.
        /// </summary>
        private bool RuleForNoneZeroPositive(Control ctrlobj,string txt)
        {
            if (string.IsNullOrEmpty(txt)) return false;
            double v = double.Parse(txt);
            if (v<=0) return false;
            return true;
        }
        #endregion

		#region External function

		/// <summary>
		/// Set Current form type between sphere and ring calibration.
		/// </summary>
		public void set_FormType(CommandType formtype)
		{
			this.m_formtype = formtype;
        }
		#endregion

		/// <summary>
		/// Display Counter
		/// </summary>
		protected void AddCounter()
		{
			if (!this.DesignMode)
			{//In the designer there is no Metcal detector so it will have a problem.
            CounterManager cm = Global.CounterManager;
				if (cm != null)
				{
					// Sets the counter view mode before asking CounterManager for the control. The
					// returned view is docked to fill panel_counter and kept out of the tab order.
					m_counterView = eView.CALIBRATION_FIND_ANGLE;
                    Control view = cm.set_View(m_counterView);		// Do not changed this line
					m_bHasCounterView = true;
					panel_counter.Controls.Add(view);
					view.Dock = DockStyle.Fill;
					view.TabStop = false;
				}
			}
		}

        /// <summary>
        /// Places the window at the origin of Global.MainHandle and sizes it to Global.FrameWidth
        /// by Global.FrameHeight, so it covers the host frame.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x44000000;
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

		#region Work list
		/// <summary>
		/// Initialize the work offset list
		/// </summary>
		protected void InitializeWorkList()
		{
            // Clearing first keeps repeated calls from duplicating entries. Index 0 is always
            // GlobalConstParameters.CounterName, followed by each name in myMachine.gNameList in
            // list order.
            cb_workoffset.Items.Clear();

			// LOCAL is not allowed to this form
			cb_workoffset.Items.Add(GlobalConstParameters.CounterName);
			foreach (string var in myMachine.gNameList)
				cb_workoffset.Items.Add(var);
      
      // Selecting the first item changes the index from -1 to 0, which raises SelectedIndexChanged
      // and runs its validation handler during construction.
      cb_workoffset.SelectedItem = cb_workoffset.Items[0];
		}
		#endregion

		public override void CheckCounterExist()
		{
			AddCounter();
		}
		public override bool CheckNominalAvailable()
		{
			// Checks the inputs without posting any message, so callers can ask whether the inputs
			// are ready without disturbing the UI.
			return ValidateInputs(false);
		}
		public override void ClearCalibrateDate()
		{
			this.lbl_date.Text = "";
		}

		#region Screen Control

		/// <summary>
		/// Manually set the work offset and all dependent values
		/// </summary>
		public void set_WorkOffset() {
			// Steps the selection forward by one and wraps at the end. With four items and index
			// 3, nIndex becomes 4, which is at least the count, so the selection returns to item
			// 0. With nothing selected it simply selects item 0.
			if (cb_workoffset.SelectedItem == null)
				cb_workoffset.SelectedItem = cb_workoffset.Items[0];
			else {
				int nIndex, nCount;
				nIndex = cb_workoffset.SelectedIndex; 
				nCount = cb_workoffset.Items.Count;

				nIndex++;	// Skip the local in case of changing workoffset
				if (nIndex >= nCount)
				{
					// Back to the first item if incrament is bigger then the whole length of comboBox
					nIndex = 0;
				}
				cb_workoffset.SelectedItem = cb_workoffset.Items[nIndex]; 
			}
		}

		/// <summary>
		/// Does nothing for a null name or an empty list. A name not in the list falls back to item
		/// 0 rather than clearing the selection.
		/// </summary>
		public void LocateActiveWorkOffset(string name) {
			if (cb_workoffset.Items.Count > 0 && name != null) {
				int k = cb_workoffset.Items.IndexOf(name);
				if (k < 0) k = 0;
				cb_workoffset.SelectedItem = cb_workoffset.Items[k];
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Passing sender as TextBox gives null for the combo box, which is the only case in which
		/// ChangeWarningStatus refreshes the work-offset warning. Validation then runs with
		/// messages so the user sees the new state.
		/// </summary>
		private void cb_workoffset_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			UpdateLocalMachineInfo(workOffsetName);
			ChangeWarningStatus(sender as TextBox);
			ValidateInputs(true);
		}

		private void chk_showdetails_CheckedChanged(object sender, System.EventArgs e)
		{
			// The tip-offset and form-error group is shown only while the box is checked.
			this.gb_tipOffset.Visible = (sender as CheckBox).Checked;
		}

		#endregion

		#region External functions
		public override void SetDefaultFocus()
		{
			tb_Diameter.Focus();
		}

		/// <summary>
		/// Clears only the read-only measured results. The nominal inputs the user typed are kept
		/// for the next run.
		/// </summary>
		public override void ClearAllInput()
		{
			this.removeText(tb_tipoffset_MeasX);
			this.removeText(tb_tipoffset_MeasY);
			this.removeText(tb_tipoffset_MeasZ);
			this.removeText(tb_tip_diameter_meas);
			this.removeText(tb_formerror_measure);
		}
		/// <summary>
		/// Toggles only the editable target and parameter fields. The work-offset list stays under
		/// OEM_initialize's control.
		/// </summary>
		public override void EnableControls(bool bEnabled)
		{
			this.enableControl(tb_feedRate, bEnabled);
			this.enableControl(tb_prehit, bEnabled);
            this.enableControl(tb_numberOfPoints, bEnabled);
			this.enableControl(tb_tip_Diameter_nom, bEnabled);
			this.enableControl(tb_Diameter, bEnabled);
			this.enableControl(tb_centerX, bEnabled);
			this.enableControl(tb_centerY, bEnabled);
			this.enableControl(tb_centerZ, bEnabled);
		}

		public override void LogScreen()
		{
			Utilities.LogFileOutput.MenuLogOut.Write("Tip diameter:" + this.tb_tip_Diameter_nom.PCDText);
			Utilities.LogFileOutput.MenuLogOut.Write("Tool diameter:" + this.tb_Diameter.PCDText);
			Utilities.LogFileOutput.MenuLogOut.Write("X:" + this.tb_centerX.PCDText);
			Utilities.LogFileOutput.MenuLogOut.Write("Y:" + this.tb_centerY.PCDText);
			Utilities.LogFileOutput.MenuLogOut.Write("Z:" + this.tb_centerZ.PCDText);
			Utilities.LogFileOutput.MenuLogOut.Write("Feed rate:" + this.tb_feedRate.PCDText);
			Utilities.LogFileOutput.MenuLogOut.Write("Prehit:" + this.tb_prehit.PCDText);
			Utilities.LogFileOutput.MenuLogOut.Write("Work Offset:" + this.workOffsetName);
		}

		/// <summary>
		/// May be called from a worker thread. If so, it re-enters itself on the UI thread through
		/// Invoke and callback_ValidateInputs and returns that result.
		/// </summary>
		public override bool ValidateInputs(bool bMsgRequired)
		{
            if (this.tb_probePocket.InvokeRequired)
            {
                callback_ValidateInputs d = new callback_ValidateInputs(ValidateInputs);
                return (bool)this.Invoke(d, bMsgRequired);
            }
            else
            {
                bool valid = true;
                // The rules are checked in a fixed order and the first one that fails decides the
                // message, so each call posts at most one error. The order is: probe pocket is an
                // integer, a work offset is selected, the star fields are valid, the tool diameter
                // exceeds the tip, and the point count is in range.
                if (!IsIntValid(tb_probePocket.Text))
                {
                    m_bIsInputFieldsReady = valid = false;
                    if (bMsgRequired) FireMsgtoUI(valid, GlobalResource.StringRes.MSG_PROBE_REQUIRED);
                }
                else if (lbl_warningWKselect.Visible = (this.cb_workoffset.SelectedItem == null || this.cb_workoffset.Text == ""))
                {
                    // The else-if above assigns the warning label's visibility as a side effect of
                    // the test. The label is therefore updated only when the probe-pocket check
                    // has passed.
                    m_bIsInputFieldsReady = valid = false;
                    if (bMsgRequired) FireMsgtoUI(valid, GlobalResource.StringRes.MSG_SELECT_WORKOFFSET);
                }
                else if (!tb_tip_Diameter_nom.ValueOkay || !tb_Diameter.ValueOkay || !tb_centerX.ValueOkay || !tb_centerY.ValueOkay || !tb_centerZ.ValueOkay
                      || !tb_feedRate.ValueOkay || !tb_prehit.ValueOkay )
                {
                    m_bIsInputFieldsReady = valid = false;
                    if (bMsgRequired) FireMsgtoUI(valid, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
                }
                else if (ToolDiameter <= TipDiameterNominal)
                {
                    // The tool diameter must be strictly larger than the nominal tip. For example,
                    // 25.4 against 6 passes, while 6 against 6 fails.
                    m_bIsInputFieldsReady = valid = false;
                    if (bMsgRequired) FireMsgtoUI(valid, GlobalResource.StringRes.MSG_CAL_SPHERE_LESS_TIP);
                }
                else if (NumberOfPoints < 12 || NumberOfPoints > 36
                    || tb_numberOfPoints.ValueOkay == false)
                {
                    // The range is inclusive from 12 to 36, and the box must also hold a valid
                    // positive integer. The Load defaults of 24 and 36 both pass, while 11 and 37
                    // fail.
                    m_bIsInputFieldsReady = valid = false;
                    if (bMsgRequired) FireMsgtoUI(valid, GlobalResource.StringRes.Form_Base_Calibration_POINTS_MUST_BE_BETWEEN_12_AND_36);
                }
                m_bIsInputFieldsReady = valid;
                // On success with messages wanted, the current guide message is posted again so it
                // replaces any earlier error text.
                if (valid & bMsgRequired) FireMsgtoUI(valid, m_CurrentGuideMsg);
                return valid;
            }
		}

		public bool ShowDetail
		{
			get
			{
				return this.chk_showdetails.Checked;
			}
			set
			{
				this.checkControl(this.chk_showdetails, value);
			}
		}

		/// <summary>
		/// Reads the star box's PCDText, not Text. The setter formats with false, unlike the
		/// editable parameter setters, which pass true.
		/// </summary>
		public double TipDiameterNominal
		{
			get
			{
				if (!DesignMode)
					return globalManager.FormatValue(Global.ConvertToDouble(this.tb_tip_Diameter_nom.PCDText), ConvertType.POSITION);
				else
					return 0.0;
			}
			set
			{
				this.textControl(this.tb_tip_Diameter_nom, this.globalManager.FormatValue(value, false, ConvertType.POSITION));
			}
		}

		public double TipDiameterActual
		{
			get
			{
				if (!DesignMode)
					return globalManager.FormatValue(Global.ConvertToDouble(this.tb_tip_diameter_meas.Text), ConvertType.POSITION);
				else
					return 0.0;
			}
			set
			{
				this.textControl(this.tb_tip_diameter_meas, this.globalManager.FormatValue(value, false, ConvertType.POSITION));
			}
		}

		public double TipDiameterTolerance
		{
			set
			{
				this.textControl(this.tb_tip_Diameter_tol, this.globalManager.FormatValue(value, false, ConvertType.POSITION));
			}
		}

		/// <summary>
		/// Builds a new array on each read, all zeros in the designer. The setter reads indexes 0
		/// to 2, so it needs at least three elements.
		/// </summary>
		public double[] TipOffset_Measured
		{
			get
			{
				double[] dRes = new double[3];
				if (!DesignMode)
				{
					dRes[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_tipoffset_MeasX.Text), ConvertType.POSITION);
					dRes[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_tipoffset_MeasY.Text), ConvertType.POSITION);
					dRes[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_tipoffset_MeasZ.Text), ConvertType.POSITION);
				}
				return dRes;
			}
			set
			{
				textControl(this.tb_tipoffset_MeasX, this.globalManager.FormatValue(value[0], false, ConvertType.POSITION));
				textControl(this.tb_tipoffset_MeasY, this.globalManager.FormatValue(value[1], false, ConvertType.POSITION));
				textControl(this.tb_tipoffset_MeasZ, this.globalManager.FormatValue(value[2], false, ConvertType.POSITION));
			}
		}

		public double[] TipOffset_NominalTest
		{
			set
			{
				textControl(this.tb_tipoffset_NominalX, this.globalManager.FormatValue(value[0], false, ConvertType.POSITION));
				textControl(this.tb_tipoffset_NominalY, this.globalManager.FormatValue(value[1], false, ConvertType.POSITION));
				textControl(this.tb_tipoffset_NominalZ, this.globalManager.FormatValue(value[2], false, ConvertType.POSITION));
			}
		}

		public double[] TipOffset_Tolerance
		{
			set
			{
				textControl(this.tb_tipoffset_toleranceX, this.globalManager.FormatValue(value[0], false, ConvertType.POSITION));
				textControl(this.tb_tipoffset_toleranceY, this.globalManager.FormatValue(value[1], false, ConvertType.POSITION));
				textControl(this.tb_tipoffset_toleranceZ, this.globalManager.FormatValue(value[2], false, ConvertType.POSITION));
			}
		}

		public string ProbeName
		{
			get
			{
				return tb_fileName.Text;
			}
			set
			{
				tb_fileName.Text = value;
			}
		}

		/// <summary>
		/// The getter converts with Global.ConvertToInt. ValidateInputs checks the same text
		/// separately with IsIntValid.
		/// </summary>
		public int ProbePocket
		{
			get
			{
				return Global.ConvertToInt(tb_probePocket.Text);				
			}
			set
			{
				this.textControl(tb_probePocket, value.ToString());
			}
		}

		public int NumberOfPoints
		{
			get
			{
				return Global.ConvertToInt(tb_numberOfPoints.PCDText);				
			}
			set
			{
				this.textControl(tb_numberOfPoints, value.ToString());
			}
		}

		public double FormError
		{
			set
			{
				textControl(this.tb_formerror_measure, this.globalManager.FormatValue(value, false, ConvertType.POSITION));
			}
		}

		public double FormErrorNominal
		{
			set
			{
				textControl(this.tb_formerror_nominal, this.globalManager.FormatValue(value, false, ConvertType.POSITION));
			}
		}

		public double FormErrorTolerance
		{
			set
			{
				textControl(this.tb_formerror_tolerance, this.globalManager.FormatValue(value, false, ConvertType.POSITION));
			}
		}

		/// <summary>
		/// The read is marshalled to the UI thread when called from another thread. It returns an
		/// empty string when nothing is selected. The setter goes through LocateActiveWorkOffset,
		/// so unknown names select item 0.
		/// </summary>
		public string workOffsetName
		{
			get
			{
				string ret = "";
				if (this.InvokeRequired)
				{
					this.Invoke(new MethodInvoker(() =>
					{ ret = cb_workoffset.SelectedItem != null ? cb_workoffset.SelectedItem.ToString() : ""; }));
				}
				else
					ret = cb_workoffset.SelectedItem != null ? cb_workoffset.SelectedItem.ToString() : "";
				return ret;
			}
			set
			{
				LocateActiveWorkOffset(value);
			}
		}
		public double FeedRate
		{
			get
			{
				if (!DesignMode)
					return globalManager.FormatValue(Global.ConvertToDouble(tb_feedRate.PCDText), ConvertType.POSITION);
				else
					return 0;
			}
			set
			{
				// The editable input setters pass true to FormatValue, while the read-only result
				// setters pass false.
				textControl(tb_feedRate, globalManager.FormatValue(value, true, ConvertType.POSITION));
			}
		}

		public double Prehit
		{
			get
			{
				if (!DesignMode)
					return globalManager.FormatValue(Global.ConvertToDouble(tb_prehit.PCDText), ConvertType.POSITION);
				else
					return 0;
			}
			set
			{
				textControl(tb_prehit, globalManager.FormatValue(value, true, ConvertType.POSITION));
			}
		}

		public string CalibratedDate
		{
			get
			{
				return lbl_date.Text;
			}
			set
			{
				textControl(lbl_date, value);
			}
		}

		public double ToolDiameter
		{
			get
			{
				// Unlike the other getters, this parses the text before checking DesignMode. Only
				// the returned value is zeroed in the designer.
				double d = Global.ConvertToDouble(tb_Diameter.PCDText);
				if (!DesignMode)
					return globalManager.FormatValue(d, ConvertType.POSITION);
				else
					return 0;
			}
			set
			{
				textControl(tb_Diameter, globalManager.FormatValue(value, true, ConvertType.POSITION));
			}
		}
		/// <summary>
		/// Returns the stored array itself outside the designer, so a caller that changes its
		/// elements changes the form's angles. The setter keeps the caller's array as given.
		/// </summary>
		public double[] TableAngles
		{
			get
			{
				if (DesignMode)
					return new double[3] { 0, 0, 0 };
				return _angles;
			}
			set { _angles = value; }
		}

		#region Tool Center
		/// <summary>
		/// Returns a new array in X, Y, Z order, built from the three center boxes. It holds zeros
		/// in the designer.
		/// </summary>
		public double[] get_ToolCenter()
		{
			double[] ret = new double[3];
			if (!DesignMode)
			{
				ret[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_centerX.PCDText), ConvertType.POSITION);
				ret[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_centerY.PCDText), ConvertType.POSITION);
				ret[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_centerZ.PCDText), ConvertType.POSITION);
			}
			return ret;
		}

		/// <summary>
		/// Treats double.NegativeInfinity in an element as a request to empty that box. For
		/// example, {10, -∞, 5} writes X and Z and clears Y. The array needs at least three
		/// elements.
		/// </summary>
		public void set_ToolCenter(double[] value)
		{
			if (
				value[0].Equals(double.NegativeInfinity)) {
				removeText(tb_centerX);
			}
			else
				textControl(tb_centerX, globalManager.FormatValue(value[0], true, ConvertType.POSITION));
			if (
				value[1].Equals(double.NegativeInfinity)) {
				removeText(tb_centerY);
			}
			else
				textControl(tb_centerY, globalManager.FormatValue(value[1], true, ConvertType.POSITION));
			if (
				value[2].Equals(double.NegativeInfinity)) {
				removeText(tb_centerZ);
			}
			else
				textControl(tb_centerZ, globalManager.FormatValue(value[2], true, ConvertType.POSITION));
		}
		#endregion

		#endregion

		/// <summary>
		/// Sphere forms default to 24 points and show the jog message. Ring forms default to 36
		/// points and clear the status line. Any other type leaves the title, image and point count
		/// unchanged.
		/// </summary>
		private void Form_Base_Calibration_Load(object sender, System.EventArgs e)
		{			
			if (m_formtype == CommandType.COMMAND_SPHERE_CALIBRATION)
			{
				SetFormImage(this, Global.LogoImageList.Images["SPHERE_CALIBRATION"]);
				SetFormTitle(this, GlobalResource.StringRes.PCD_TITLE_SPHERE_CALIBRATION);
				UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SPHERE_CALIBRATION_JOG);
                NumberOfPoints = 24;
			}			
			else if (m_formtype == CommandType.COMMAND_RING_CALIBRATION)
			{
				SetFormImage(this, Global.LogoImageList.Images["RING_CALIBRATION"]);
				SetFormTitle(this, GlobalResource.StringRes.PCD_RING_CALIBRATION);
                UpdateMachineStatusInfo(string.Empty);
                NumberOfPoints = 36;
			}

            // The designer gives the tool-position panel two rows. Machines that are not mill-turn
            // widen it to three.
            if (!Core.MachineManager.isMillTurn())
                this.tableLayoutPanel_Target.SetRowSpan(this.tableLayoutPanel_ToolPosition, 3);

			InitTabOrderManager( TabOrderManager.TabScheme.AcrossFirst ); 
			OEM_initialize();
		}

		/// <summary>
		/// Acts only for a null control, which is the work-offset change path. It applies the same
		/// empty-selection rule as ValidateInputs.
		/// </summary>
		protected override void ChangeWarningStatus( TextBox ob )
		{
			if( ob == null ) lbl_warningWKselect.Visible = (this.cb_workoffset.SelectedItem == null || this.cb_workoffset.Text == "");
		}

        /// <summary>
        /// Shared by every star textbox, so any edit to an input field revalidates the whole form
        /// with messages.
        /// </summary>
        private void TextChangedEvent(object sender, EventArgs e)
        {
            ValidateInputs(true);
        }

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Designer-generated layout. Most positions and sizes come from the resource file, and the
		/// values set in code here are overridden later only where Load or OEM_initialize change
		/// them.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Base_Calibration));
			this.gb_param = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_numberOfPoint = new System.Windows.Forms.Label();
			this.tb_numberOfPoints = new PCDStarTextBox();
			this.lb_feedRate = new System.Windows.Forms.Label();
			this.lbl_prehit = new System.Windows.Forms.Label();
			this.tb_feedRate = new PCDStarTextBox();
			this.tb_prehit = new PCDStarTextBox();
			this.lbl_date = new System.Windows.Forms.Label();
			this.gb_target = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel_Target = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel_ToolDiameter = new System.Windows.Forms.TableLayoutPanel();
			this.label13 = new System.Windows.Forms.Label();
			this.tb_Diameter = new PCDStarTextBox();
			this.tableLayoutPanel_ToolPosition = new System.Windows.Forms.TableLayoutPanel();
			this.label10 = new System.Windows.Forms.Label();
			this.tb_centerZ = new PCDStarTextBox();
			this.tb_centerY = new PCDStarTextBox();
			this.tb_centerX = new PCDStarTextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.tableLayoutPanel_workoffset = new System.Windows.Forms.TableLayoutPanel();
			this.label11 = new System.Windows.Forms.Label();
			this.tableLayoutPanel10 = new System.Windows.Forms.TableLayoutPanel();
			this.cb_workoffset = new System.Windows.Forms.ComboBox();
			this.lbl_warningWKselect = new System.Windows.Forms.Label();
			this.panel_counter = new System.Windows.Forms.Panel();
			this.gb_check = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.chk_showdetails = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.gb_tipOffset = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel14 = new System.Windows.Forms.TableLayoutPanel();
			this.label41 = new System.Windows.Forms.Label();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.tb_tipoffset_NominalX = new PCDTextBox();
			this.tb_tipoffset_NominalY = new PCDTextBox();
			this.tb_tipoffset_NominalZ = new PCDTextBox();
			this.tb_formerror_nominal = new PCDTextBox();
			this.tb_formerror_tolerance = new PCDTextBox();
			this.tb_formerror_measure = new PCDTextBox();
			this.tb_tipoffset_toleranceZ = new PCDTextBox();
			this.tb_tipoffset_MeasZ = new PCDTextBox();
			this.tb_tipoffset_toleranceY = new PCDTextBox();
			this.tb_tipoffset_MeasY = new PCDTextBox();
			this.tb_tipoffset_toleranceX = new PCDTextBox();
			this.tb_tipoffset_MeasX = new PCDTextBox();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.label47 = new System.Windows.Forms.Label();
			this.gb_probe = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
			this.lbl_tipName = new System.Windows.Forms.Label();
			this.lbl_tipD = new System.Windows.Forms.Label();
			this.lbl_tipPocket = new System.Windows.Forms.Label();
			this.lbl_tipTolerance = new System.Windows.Forms.Label();
			this.tb_tip_Diameter_nom = new PCDStarTextBox();
			this.lbl_tipmeas = new System.Windows.Forms.Label();
			this.lbl_tipnorminal = new System.Windows.Forms.Label();
			this.tb_tip_diameter_meas = new PCDTextBox();
			this.tb_tip_Diameter_tol = new PCDTextBox();
			this.tb_probePocket = new PCDTextBox();
			this.tb_fileName = new PCDTextBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
			this.gb_param.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.gb_target.SuspendLayout();
			this.tableLayoutPanel_Target.SuspendLayout();
			this.tableLayoutPanel_ToolDiameter.SuspendLayout();
			this.tableLayoutPanel_ToolPosition.SuspendLayout();
			this.tableLayoutPanel_workoffset.SuspendLayout();
			this.tableLayoutPanel10.SuspendLayout();
			this.gb_check.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.gb_tipOffset.SuspendLayout();
			this.tableLayoutPanel14.SuspendLayout();
			this.gb_probe.SuspendLayout();
			this.tableLayoutPanel4.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// pb_Image
			// 
			this.pb_Image.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
			resources.ApplyResources(this.pb_Image, "pb_Image");
			// 
			// lbl_Title
			// 
			resources.ApplyResources(this.lbl_Title, "lbl_Title");
			this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
			// 
			// lbl_status_info
			// 
			resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
			this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(0, 94, 184);
			// 
			// gb_param
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.gb_param, 6);
			this.gb_param.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.gb_param, "gb_param");
			this.gb_param.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb_param.Name = "gb_param";
			this.tableLayoutPanel3.SetRowSpan(this.gb_param, 5);
			this.gb_param.TabStop = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.lbl_numberOfPoint, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.tb_numberOfPoints, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.lb_feedRate, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.lbl_prehit, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.tb_feedRate, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.tb_prehit, 1, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// lbl_numberOfPoint
			// 
			resources.ApplyResources(this.lbl_numberOfPoint, "lbl_numberOfPoint");
			this.lbl_numberOfPoint.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_numberOfPoint.Name = "lbl_numberOfPoint";
			// 
			// tb_numberOfPoints
			// 
			resources.ApplyResources(this.tb_numberOfPoints, "tb_numberOfPoints");
			((Control)this.tb_numberOfPoints).Name = "tb_numberOfPoints";
			this.tb_numberOfPoints.PCDText = "";
			this.tb_numberOfPoints.ReadOnly = false;
			this.tb_numberOfPoints.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_numberOfPoints.ValueType = eTextType.ePositiveInteger;
			this.tb_numberOfPoints.WarningStarVisibility = true;
			this.tb_numberOfPoints.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// lb_feedRate
			// 
			resources.ApplyResources(this.lb_feedRate, "lb_feedRate");
			this.lb_feedRate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lb_feedRate.Name = "lb_feedRate";
			// 
			// lbl_prehit
			// 
			resources.ApplyResources(this.lbl_prehit, "lbl_prehit");
			this.lbl_prehit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_prehit.Name = "lbl_prehit";
			// 
			// tb_feedRate
			// 
			resources.ApplyResources(this.tb_feedRate, "tb_feedRate");
			((Control)this.tb_feedRate).Name = "tb_feedRate";
			this.tb_feedRate.PCDText = "";
			this.tb_feedRate.ReadOnly = false;
			this.tb_feedRate.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_feedRate.ValueType = eTextType.ePositive;
			this.tb_feedRate.WarningStarVisibility = true;
			this.tb_feedRate.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// tb_prehit
			// 
			resources.ApplyResources(this.tb_prehit, "tb_prehit");
			((Control)this.tb_prehit).Name = "tb_prehit";
			this.tb_prehit.PCDText = "";
			this.tb_prehit.ReadOnly = false;
			this.tb_prehit.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_prehit.ValueType = eTextType.ePositive;
			this.tb_prehit.WarningStarVisibility = true;
			this.tb_prehit.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// lbl_date
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.lbl_date, 17);
			resources.ApplyResources(this.lbl_date, "lbl_date");
			this.lbl_date.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_date.ForeColor = System.Drawing.Color.White;
			this.lbl_date.Name = "lbl_date";
			// 
			// gb_target
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.gb_target, 4);
			this.gb_target.Controls.Add(this.tableLayoutPanel_Target);
			resources.ApplyResources(this.gb_target, "gb_target");
			this.gb_target.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb_target.Name = "gb_target";
			this.tableLayoutPanel3.SetRowSpan(this.gb_target, 19);
			this.gb_target.TabStop = false;
			// 
			// tableLayoutPanel_Target
			// 
			resources.ApplyResources(this.tableLayoutPanel_Target, "tableLayoutPanel_Target");
			this.tableLayoutPanel_Target.Controls.Add(this.tableLayoutPanel_ToolDiameter, 0, 0);
			this.tableLayoutPanel_Target.Controls.Add(this.tableLayoutPanel_ToolPosition, 0, 1);
			this.tableLayoutPanel_Target.Controls.Add(this.tableLayoutPanel_workoffset, 0, 4);
			this.tableLayoutPanel_Target.Name = "tableLayoutPanel_Target";
			// 
			// tableLayoutPanel_ToolDiameter
			// 
			resources.ApplyResources(this.tableLayoutPanel_ToolDiameter, "tableLayoutPanel_ToolDiameter");
			this.tableLayoutPanel_ToolDiameter.Controls.Add(this.label13, 0, 0);
			this.tableLayoutPanel_ToolDiameter.Controls.Add(this.tb_Diameter, 1, 0);
			this.tableLayoutPanel_ToolDiameter.Name = "tableLayoutPanel_ToolDiameter";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label13.Name = "label13";
			// 
			// tb_Diameter
			// 
			resources.ApplyResources(this.tb_Diameter, "tb_Diameter");
			((Control)this.tb_Diameter).Name = "tb_Diameter";
			this.tb_Diameter.PCDText = "";
			this.tb_Diameter.ReadOnly = false;
			this.tb_Diameter.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_Diameter.ValueType = eTextType.ePositive;
			this.tb_Diameter.WarningStarVisibility = true;
			this.tb_Diameter.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// tableLayoutPanel_ToolPosition
			// 
			resources.ApplyResources(this.tableLayoutPanel_ToolPosition, "tableLayoutPanel_ToolPosition");
			this.tableLayoutPanel_ToolPosition.Controls.Add(this.label10, 0, 2);
			this.tableLayoutPanel_ToolPosition.Controls.Add(this.tb_centerZ, 1, 2);
			this.tableLayoutPanel_ToolPosition.Controls.Add(this.tb_centerY, 1, 1);
			this.tableLayoutPanel_ToolPosition.Controls.Add(this.tb_centerX, 1, 0);
			this.tableLayoutPanel_ToolPosition.Controls.Add(this.label8, 0, 0);
			this.tableLayoutPanel_ToolPosition.Controls.Add(this.label6, 0, 1);
			this.tableLayoutPanel_ToolPosition.Name = "tableLayoutPanel_ToolPosition";
			this.tableLayoutPanel_Target.SetRowSpan(this.tableLayoutPanel_ToolPosition, 2);
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label10.Name = "label10";
			// 
			// tb_centerZ
			// 
			resources.ApplyResources(this.tb_centerZ, "tb_centerZ");
			((Control)this.tb_centerZ).Name = "tb_centerZ";
			this.tb_centerZ.PCDText = "";
			this.tb_centerZ.ReadOnly = false;
			this.tb_centerZ.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_centerZ.ValueType = eTextType.eDecimal;
			this.tb_centerZ.WarningStarVisibility = true;
			this.tb_centerZ.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// tb_centerY
			// 
			resources.ApplyResources(this.tb_centerY, "tb_centerY");
			((Control)this.tb_centerY).Name = "tb_centerY";
			this.tb_centerY.PCDText = "";
			this.tb_centerY.ReadOnly = false;
			this.tb_centerY.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_centerY.ValueType = eTextType.eDecimal;
			this.tb_centerY.WarningStarVisibility = true;
			this.tb_centerY.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// tb_centerX
			// 
			resources.ApplyResources(this.tb_centerX, "tb_centerX");
			((Control)this.tb_centerX).Name = "tb_centerX";
			this.tb_centerX.PCDText = "";
			this.tb_centerX.ReadOnly = false;
			this.tb_centerX.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_centerX.ValueType = eTextType.eDecimal;
			this.tb_centerX.WarningStarVisibility = true;
			this.tb_centerX.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label8.Name = "label8";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label6.Name = "label6";
			// 
			// tableLayoutPanel_workoffset
			// 
			resources.ApplyResources(this.tableLayoutPanel_workoffset, "tableLayoutPanel_workoffset");
			this.tableLayoutPanel_workoffset.Controls.Add(this.label11, 0, 0);
			this.tableLayoutPanel_workoffset.Controls.Add(this.tableLayoutPanel10, 0, 1);
			this.tableLayoutPanel_workoffset.Name = "tableLayoutPanel_workoffset";
			this.tableLayoutPanel_Target.SetRowSpan(this.tableLayoutPanel_workoffset, 2);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label11.Name = "label11";
			// 
			// tableLayoutPanel10
			// 
			resources.ApplyResources(this.tableLayoutPanel10, "tableLayoutPanel10");
			this.tableLayoutPanel10.Controls.Add(this.cb_workoffset, 1, 0);
			this.tableLayoutPanel10.Controls.Add(this.lbl_warningWKselect, 0, 0);
			this.tableLayoutPanel10.Name = "tableLayoutPanel10";
			// 
			// cb_workoffset
			// 
			resources.ApplyResources(this.cb_workoffset, "cb_workoffset");
			this.cb_workoffset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
			this.cb_workoffset.FormattingEnabled = true;
			this.cb_workoffset.Name = "cb_workoffset";
			this.cb_workoffset.SelectedIndexChanged += new System.EventHandler(this.cb_workoffset_SelectedIndexChanged);
			// 
			// lbl_warningWKselect
			// 
			resources.ApplyResources(this.lbl_warningWKselect, "lbl_warningWKselect");
			this.lbl_warningWKselect.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_warningWKselect.ForeColor = System.Drawing.Color.Red;
			this.lbl_warningWKselect.Name = "lbl_warningWKselect";
			// 
			// panel_counter
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.panel_counter, 6);
			resources.ApplyResources(this.panel_counter, "panel_counter");
			this.panel_counter.Name = "panel_counter";
			this.tableLayoutPanel3.SetRowSpan(this.panel_counter, 8);
			// 
			// gb_check
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.gb_check, 6);
			this.gb_check.Controls.Add(this.tableLayoutPanel2);
			resources.ApplyResources(this.gb_check, "gb_check");
			this.gb_check.Name = "gb_check";
			this.tableLayoutPanel3.SetRowSpan(this.gb_check, 5);
			this.gb_check.TabStop = false;
			// 
			// tableLayoutPanel2
			// 
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.chk_showdetails, 0, 1);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// 
			// chk_showdetails
			// 
			resources.ApplyResources(this.chk_showdetails, "chk_showdetails");
			this.chk_showdetails.Name = "chk_showdetails";
			this.chk_showdetails.UseVisualStyleBackColor = true;
			this.chk_showdetails.CheckedChanged += new System.EventHandler(this.chk_showdetails_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label1.Name = "label1";
			// 
			// gb_tipOffset
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.gb_tipOffset, 10);
			this.gb_tipOffset.Controls.Add(this.tableLayoutPanel14);
			resources.ApplyResources(this.gb_tipOffset, "gb_tipOffset");
			this.gb_tipOffset.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb_tipOffset.Name = "gb_tipOffset";
			this.tableLayoutPanel3.SetRowSpan(this.gb_tipOffset, 9);
			this.gb_tipOffset.TabStop = false;
			// 
			// tableLayoutPanel14
			// 
			resources.ApplyResources(this.tableLayoutPanel14, "tableLayoutPanel14");
			this.tableLayoutPanel14.Controls.Add(this.label41, 3, 0);
			this.tableLayoutPanel14.Controls.Add(this.label42, 1, 0);
			this.tableLayoutPanel14.Controls.Add(this.label43, 0, 4);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_NominalX, 2, 1);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_NominalY, 2, 2);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_NominalZ, 2, 3);
			this.tableLayoutPanel14.Controls.Add(this.tb_formerror_nominal, 2, 4);
			this.tableLayoutPanel14.Controls.Add(this.tb_formerror_tolerance, 3, 4);
			this.tableLayoutPanel14.Controls.Add(this.tb_formerror_measure, 1, 4);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_toleranceZ, 3, 3);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_MeasZ, 1, 3);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_toleranceY, 3, 2);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_MeasY, 1, 2);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_toleranceX, 3, 1);
			this.tableLayoutPanel14.Controls.Add(this.tb_tipoffset_MeasX, 1, 1);
			this.tableLayoutPanel14.Controls.Add(this.label44, 2, 0);
			this.tableLayoutPanel14.Controls.Add(this.label45, 0, 1);
			this.tableLayoutPanel14.Controls.Add(this.label46, 0, 2);
			this.tableLayoutPanel14.Controls.Add(this.label47, 0, 3);
			this.tableLayoutPanel14.Name = "tableLayoutPanel14";
			// 
			// label41
			// 
			resources.ApplyResources(this.label41, "label41");
			this.label41.Name = "label41";
			// 
			// label42
			// 
			resources.ApplyResources(this.label42, "label42");
			this.label42.Name = "label42";
			// 
			// label43
			// 
			resources.ApplyResources(this.label43, "label43");
			this.label43.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label43.Name = "label43";
			// 
			// tb_tipoffset_NominalX
			// 
			this.tb_tipoffset_NominalX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_NominalX, "tb_tipoffset_NominalX");
			this.tb_tipoffset_NominalX.Name = "tb_tipoffset_NominalX";
			this.tb_tipoffset_NominalX.NeedUpdateUI = true;
			this.tb_tipoffset_NominalX.ReadOnly = true;
			this.tb_tipoffset_NominalX.TabStop = false;
			this.tb_tipoffset_NominalX.ValueType = eTextType.eDecimal;
			// 
			// tb_tipoffset_NominalY
			// 
			this.tb_tipoffset_NominalY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_NominalY, "tb_tipoffset_NominalY");
			this.tb_tipoffset_NominalY.Name = "tb_tipoffset_NominalY";
			this.tb_tipoffset_NominalY.NeedUpdateUI = true;
			this.tb_tipoffset_NominalY.ReadOnly = true;
			this.tb_tipoffset_NominalY.TabStop = false;
			this.tb_tipoffset_NominalY.ValueType = eTextType.eDecimal;
			// 
			// tb_tipoffset_NominalZ
			// 
			this.tb_tipoffset_NominalZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_NominalZ, "tb_tipoffset_NominalZ");
			this.tb_tipoffset_NominalZ.Name = "tb_tipoffset_NominalZ";
			this.tb_tipoffset_NominalZ.NeedUpdateUI = true;
			this.tb_tipoffset_NominalZ.ReadOnly = true;
			this.tb_tipoffset_NominalZ.TabStop = false;
			this.tb_tipoffset_NominalZ.ValueType = eTextType.eDecimal;
			// 
			// tb_formerror_nominal
			// 
			this.tb_formerror_nominal.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_formerror_nominal, "tb_formerror_nominal");
			this.tb_formerror_nominal.Name = "tb_formerror_nominal";
			this.tb_formerror_nominal.NeedUpdateUI = true;
			this.tb_formerror_nominal.ReadOnly = true;
			this.tb_formerror_nominal.TabStop = false;
			this.tb_formerror_nominal.ValueType = eTextType.ePositive;
			// 
			// tb_formerror_tolerance
			// 
			this.tb_formerror_tolerance.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_formerror_tolerance, "tb_formerror_tolerance");
			this.tb_formerror_tolerance.Name = "tb_formerror_tolerance";
			this.tb_formerror_tolerance.NeedUpdateUI = true;
			this.tb_formerror_tolerance.ReadOnly = true;
			this.tb_formerror_tolerance.TabStop = false;
			this.tb_formerror_tolerance.ValueType = eTextType.ePositive;
			// 
			// tb_formerror_measure
			// 
			this.tb_formerror_measure.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_formerror_measure, "tb_formerror_measure");
			this.tb_formerror_measure.Name = "tb_formerror_measure";
			this.tb_formerror_measure.NeedUpdateUI = true;
			this.tb_formerror_measure.ReadOnly = true;
			this.tb_formerror_measure.TabStop = false;
			this.tb_formerror_measure.ValueType = eTextType.ePositive;
			// 
			// tb_tipoffset_toleranceZ
			// 
			this.tb_tipoffset_toleranceZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_toleranceZ, "tb_tipoffset_toleranceZ");
			this.tb_tipoffset_toleranceZ.Name = "tb_tipoffset_toleranceZ";
			this.tb_tipoffset_toleranceZ.NeedUpdateUI = true;
			this.tb_tipoffset_toleranceZ.ReadOnly = true;
			this.tb_tipoffset_toleranceZ.TabStop = false;
			this.tb_tipoffset_toleranceZ.ValueType = eTextType.eDecimal;
			// 
			// tb_tipoffset_MeasZ
			// 
			this.tb_tipoffset_MeasZ.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_MeasZ, "tb_tipoffset_MeasZ");
			this.tb_tipoffset_MeasZ.Name = "tb_tipoffset_MeasZ";
			this.tb_tipoffset_MeasZ.NeedUpdateUI = true;
			this.tb_tipoffset_MeasZ.ReadOnly = true;
			this.tb_tipoffset_MeasZ.TabStop = false;
			this.tb_tipoffset_MeasZ.ValueType = eTextType.eDecimal;
			// 
			// tb_tipoffset_toleranceY
			// 
			this.tb_tipoffset_toleranceY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_toleranceY, "tb_tipoffset_toleranceY");
			this.tb_tipoffset_toleranceY.Name = "tb_tipoffset_toleranceY";
			this.tb_tipoffset_toleranceY.NeedUpdateUI = true;
			this.tb_tipoffset_toleranceY.ReadOnly = true;
			this.tb_tipoffset_toleranceY.TabStop = false;
			this.tb_tipoffset_toleranceY.ValueType = eTextType.eDecimal;
			// 
			// tb_tipoffset_MeasY
			// 
			this.tb_tipoffset_MeasY.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_MeasY, "tb_tipoffset_MeasY");
			this.tb_tipoffset_MeasY.Name = "tb_tipoffset_MeasY";
			this.tb_tipoffset_MeasY.NeedUpdateUI = true;
			this.tb_tipoffset_MeasY.ReadOnly = true;
			this.tb_tipoffset_MeasY.TabStop = false;
			this.tb_tipoffset_MeasY.ValueType = eTextType.eDecimal;
			// 
			// tb_tipoffset_toleranceX
			// 
			this.tb_tipoffset_toleranceX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_toleranceX, "tb_tipoffset_toleranceX");
			this.tb_tipoffset_toleranceX.Name = "tb_tipoffset_toleranceX";
			this.tb_tipoffset_toleranceX.NeedUpdateUI = true;
			this.tb_tipoffset_toleranceX.ReadOnly = true;
			this.tb_tipoffset_toleranceX.TabStop = false;
			this.tb_tipoffset_toleranceX.ValueType = eTextType.eDecimal;
			// 
			// tb_tipoffset_MeasX
			// 
			this.tb_tipoffset_MeasX.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tipoffset_MeasX, "tb_tipoffset_MeasX");
			this.tb_tipoffset_MeasX.Name = "tb_tipoffset_MeasX";
			this.tb_tipoffset_MeasX.NeedUpdateUI = true;
			this.tb_tipoffset_MeasX.ReadOnly = true;
			this.tb_tipoffset_MeasX.TabStop = false;
			this.tb_tipoffset_MeasX.ValueType = eTextType.eDecimal;
			// 
			// label44
			// 
			resources.ApplyResources(this.label44, "label44");
			this.label44.Name = "label44";
			// 
			// label45
			// 
			resources.ApplyResources(this.label45, "label45");
			this.label45.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label45.Name = "label45";
			// 
			// label46
			// 
			resources.ApplyResources(this.label46, "label46");
			this.label46.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label46.Name = "label46";
			// 
			// label47
			// 
			resources.ApplyResources(this.label47, "label47");
			this.label47.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label47.Name = "label47";
			// 
			// gb_probe
			// 
			this.tableLayoutPanel3.SetColumnSpan(this.gb_probe, 10);
			this.gb_probe.Controls.Add(this.tableLayoutPanel4);
			resources.ApplyResources(this.gb_probe, "gb_probe");
			this.gb_probe.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.gb_probe.Name = "gb_probe";
			this.tableLayoutPanel3.SetRowSpan(this.gb_probe, 8);
			this.gb_probe.TabStop = false;
			// 
			// tableLayoutPanel4
			// 
			resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
			this.tableLayoutPanel4.Controls.Add(this.lbl_tipName, 2, 2);
			this.tableLayoutPanel4.Controls.Add(this.lbl_tipD, 0, 1);
			this.tableLayoutPanel4.Controls.Add(this.lbl_tipPocket, 0, 2);
			this.tableLayoutPanel4.Controls.Add(this.lbl_tipTolerance, 3, 0);
			this.tableLayoutPanel4.Controls.Add(this.tb_tip_Diameter_nom, 2, 1);
			this.tableLayoutPanel4.Controls.Add(this.lbl_tipmeas, 1, 0);
			this.tableLayoutPanel4.Controls.Add(this.lbl_tipnorminal, 2, 0);
			this.tableLayoutPanel4.Controls.Add(this.tb_tip_diameter_meas, 1, 1);
			this.tableLayoutPanel4.Controls.Add(this.tb_tip_Diameter_tol, 3, 1);
			this.tableLayoutPanel4.Controls.Add(this.tb_probePocket, 1, 2);
			this.tableLayoutPanel4.Controls.Add(this.tb_fileName, 3, 2);
			this.tableLayoutPanel4.Name = "tableLayoutPanel4";
			// 
			// lbl_tipName
			// 
			resources.ApplyResources(this.lbl_tipName, "lbl_tipName");
			this.lbl_tipName.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_tipName.Name = "lbl_tipName";
			// 
			// lbl_tipD
			// 
			resources.ApplyResources(this.lbl_tipD, "lbl_tipD");
			this.lbl_tipD.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_tipD.Name = "lbl_tipD";
			// 
			// lbl_tipPocket
			// 
			resources.ApplyResources(this.lbl_tipPocket, "lbl_tipPocket");
			this.lbl_tipPocket.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_tipPocket.Name = "lbl_tipPocket";
			// 
			// lbl_tipTolerance
			// 
			resources.ApplyResources(this.lbl_tipTolerance, "lbl_tipTolerance");
			this.lbl_tipTolerance.Name = "lbl_tipTolerance";
			// 
			// tb_tip_Diameter_nom
			// 
			resources.ApplyResources(this.tb_tip_Diameter_nom, "tb_tip_Diameter_nom");
			((Control)this.tb_tip_Diameter_nom).Name = "tb_tip_Diameter_nom";
			this.tb_tip_Diameter_nom.PCDText = "";
			this.tb_tip_Diameter_nom.ReadOnly = false;
			this.tb_tip_Diameter_nom.TextEntryMode = KeyBoard.EntryMode.Numeric;
			this.tb_tip_Diameter_nom.ValueType = eTextType.ePositive;
			this.tb_tip_Diameter_nom.WarningStarVisibility = true;
			this.tb_tip_Diameter_nom.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			// 
			// lbl_tipmeas
			// 
			resources.ApplyResources(this.lbl_tipmeas, "lbl_tipmeas");
			this.lbl_tipmeas.Name = "lbl_tipmeas";
			// 
			// lbl_tipnorminal
			// 
			resources.ApplyResources(this.lbl_tipnorminal, "lbl_tipnorminal");
			this.lbl_tipnorminal.Name = "lbl_tipnorminal";
			// 
			// tb_tip_diameter_meas
			// 
			this.tb_tip_diameter_meas.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tip_diameter_meas, "tb_tip_diameter_meas");
			this.tb_tip_diameter_meas.Name = "tb_tip_diameter_meas";
			this.tb_tip_diameter_meas.NeedUpdateUI = true;
			this.tb_tip_diameter_meas.ReadOnly = true;
			this.tb_tip_diameter_meas.TabStop = false;
			this.tb_tip_diameter_meas.ValueType = eTextType.eDecimal;
			// 
			// tb_tip_Diameter_tol
			// 
			this.tb_tip_Diameter_tol.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_tip_Diameter_tol, "tb_tip_Diameter_tol");
			this.tb_tip_Diameter_tol.Name = "tb_tip_Diameter_tol";
			this.tb_tip_Diameter_tol.NeedUpdateUI = true;
			this.tb_tip_Diameter_tol.ReadOnly = true;
			this.tb_tip_Diameter_tol.TabStop = false;
			this.tb_tip_Diameter_tol.ValueType = eTextType.eDecimal;
			// 
			// tb_probePocket
			// 
			this.tb_probePocket.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_probePocket, "tb_probePocket");
			this.tb_probePocket.Name = "tb_probePocket";
			this.tb_probePocket.NeedUpdateUI = true;
			this.tb_probePocket.ReadOnly = true;
			this.tb_probePocket.TabStop = false;
			this.tb_probePocket.ValueType = eTextType.ePositiveInteger;
			// 
			// tb_fileName
			// 
			this.tb_fileName.BorderStyle = System.Windows.Forms.BorderStyle.None;
			resources.ApplyResources(this.tb_fileName, "tb_fileName");
			this.tb_fileName.Name = "tb_fileName";
			this.tb_fileName.NeedUpdateUI = true;
			this.tb_fileName.ReadOnly = true;
			this.tb_fileName.TabStop = false;
			this.tb_fileName.ValueType = eTextType.eNone;
			// 
			// tableLayoutPanel3
			// 
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.gb_tipOffset, 6, 11);
			this.tableLayoutPanel3.Controls.Add(this.gb_probe, 6, 1);
			this.tableLayoutPanel3.Controls.Add(this.panel_counter, 0, 1);
			this.tableLayoutPanel3.Controls.Add(this.gb_target, 16, 1);
			this.tableLayoutPanel3.Controls.Add(this.lbl_date, 3, 0);
			this.tableLayoutPanel3.Controls.Add(this.gb_param, 0, 9);
			this.tableLayoutPanel3.Controls.Add(this.gb_check, 0, 15);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			// 
			// Form_Base_Calibration
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tableLayoutPanel3);
			this.Name = "Form_Base_Calibration";
			this.Load += new System.EventHandler(this.Form_Base_Calibration_Load);
			this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
			this.Controls.SetChildIndex(this.lbl_status_info, 0);
			this.Controls.SetChildIndex(this.lbl_Title, 0);
			this.Controls.SetChildIndex(this.pb_Image, 0);
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
			this.gb_param.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.gb_target.ResumeLayout(false);
			this.tableLayoutPanel_Target.ResumeLayout(false);
			this.tableLayoutPanel_ToolDiameter.ResumeLayout(false);
			this.tableLayoutPanel_ToolDiameter.PerformLayout();
			this.tableLayoutPanel_ToolPosition.ResumeLayout(false);
			this.tableLayoutPanel_ToolPosition.PerformLayout();
			this.tableLayoutPanel_workoffset.ResumeLayout(false);
			this.tableLayoutPanel_workoffset.PerformLayout();
			this.tableLayoutPanel10.ResumeLayout(false);
			this.tableLayoutPanel10.PerformLayout();
			this.gb_check.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.gb_tipOffset.ResumeLayout(false);
			this.tableLayoutPanel14.ResumeLayout(false);
			this.tableLayoutPanel14.PerformLayout();
			this.gb_probe.ResumeLayout(false);
			this.tableLayoutPanel4.ResumeLayout(false);
			this.tableLayoutPanel4.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Signature matches ValidateInputs so it can re-invoke itself on the UI thread.
		/// </summary>
		private delegate bool callback_ValidateInputs(bool bMsgRequired);
	}
}
