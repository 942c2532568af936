/*
 * Lets the user build the list of wrist calibration angles and shows it in an owner-drawn list
 * box. Angles are added either by spreading a number of positions evenly between a start and an
 * end angle or by adding single angles. Every change to m_angleList made here is followed by
 * RefreshAngleList, which rebuilds the list box from it; the acceptance check then counts list box
 * items. Text box edits run ValidateInputs, which sets m_bIsInputFieldsReady and the guide
 * message. Limit checks use the axis passed to InitializeAxis and are skipped while it is null or
 * IsSameLimit reports true.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using NCLiteUI.Forms;
using NCLiteUI.Forms.Utility;
using Kinematics;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteUI.Forms.CustomControl;
using GlobalResource;

namespace NCLiteUI.Forms.Calibration
{
	/// <summary>
	/// Setup form for the wrist calibration angles.
	/// </summary>
	public class Form_Wrist_Angles_Setup : baseForm
	{
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ListBox lb_calPositions;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        protected System.Windows.Forms.Label label15;
        protected System.Windows.Forms.Label label16;
        protected System.Windows.Forms.Label label17;
        private PCDStarTextBox tb_startAngle;
        private PCDStarTextBox tb_endAngle;
        private PCDStarTextBox tb_numPositions;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        protected System.Windows.Forms.Label label5;
        private PCDStarTextBox tb_singleAngle;
        /// <summary>
        /// Backing store for WristAngleList; the getter hands out this same instance, so changes
        /// made through it do not reach the list box until the next refresh.
        /// </summary>
        private List<double> m_angleList = new List<double>();
        /// <summary>
        /// Axis whose limits bound the entered angles; null until InitializeAxis is called, and
        /// every limit check is skipped while it is null.
        /// </summary>
        private AxisDef m_Axis = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		public Form_Wrist_Angles_Setup()
		{
			InitializeComponent();

            // The form is embedded in the main frame rather than shown as its own top-level
            // window, matching the WS_CHILD style set in CreateParams.
            SetTopLevel(false);

            // Runs after InitializeComponent so the localized strings replace the captions applied
            // from the designer resources.
            InitialResourceString();
		}

        #region Init resourceString
        protected override void InitialResourceString()
        {
            groupBox1.Text = StringRes.PCD_CALIBRATION_POSITIONS;
            groupBox2.Text = StringRes.PCD_GENERATE_SEQUENCE;

            label17.Text = StringRes.PCD_START_ANGLE + ":";
            label16.Text = StringRes.PCD_END_ANGLE + ":";
            label15.Text = StringRes.PCD_NUMBER_OF_POSITIONS + ":";
            groupBox3.Text = StringRes.PCD_ADD_SINGLE_ANGLE;
            label5.Text = StringRes.PCD_ANGLE + ":";
        }
        #endregion


        #region Init form
        /// <summary>
        /// Creates the window as a child of Global.MainHandle, placed at the frame origin with the
        /// frame size, so it fills the main area.
        /// </summary>
        protected override CreateParams CreateParams
		{
			get
			{
				// Standard Win32 window styles: WS_CHILD makes the window a child of cp.Parent,
				// and WS_CLIPSIBLINGS keeps it from painting over sibling windows.
				const int WS_CHILD          = 0x40000000;
				const int WS_CLIPSIBLINGS   = 0x04000000;

				CreateParams cp = base.CreateParams; 
				// Assigning rather than OR-ing replaces the base styles, so the window gets no
				// caption or border of its own.
				cp.Style        = WS_CHILD  | WS_CLIPSIBLINGS;
				cp.Height       = Global.FrameHeight;
				cp.Width        = Global.FrameWidth;
				cp.X            = 0;
				cp.Y            = 0;

				cp.Parent       = Global.MainHandle;
				
				return cp; 
			}
		}


		private void Form_MillTurnRotaryTableCal_Load(object sender, System.EventArgs e)
		{
            SetFormImage(this, Global.LogoImageList.Images["WRISTHEAD_CAL_ANGLES"]);
            SetFormTitle(this, StringRes.PCD_SET_WRIST_CAL_ANGLES);
            // Tab order is rebuilt on load, once the controls have been laid out, using the
            // DownFirst scheme.
            SMcMaster.TabOrderManager tabOrderManager = new SMcMaster.TabOrderManager(this);

            tabOrderManager.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.DownFirst);        
        }
        #endregion


        #region CheckNominalAvailable
        public override bool CheckNominalAvailable()
        {
            // Passing false keeps FireMsgtoUI from being called during this check.
            return ValidateInputs(false);
        }
        #endregion

        #region Validate Input
        /// <summary>
        /// Accepts the list once the list box holds at least
        /// GlobalConstParameters.WristPositionLimit entries.
        /// </summary>
        public bool ValidateAngleListOK()
        {
            bool isShown = true;

            isShown = lb_calPositions.Items.Count >= GlobalConstParameters.WristPositionLimit ? true : false;

            return isShown;
        }

        /// <summary>
        /// Checks the three range fields before GenerateAngleListbyRange builds a sequence. The
        /// status line first shows the required or set message, and an out-of-limit message
        /// replaces it when the axis limits reject the range.
        /// </summary>
        public bool ValidateAddAnglesByRangeInput()
        {
            bool isShown = true;

            if (!tb_startAngle.ValueOkay || !tb_endAngle.ValueOkay || !tb_numPositions.ValueOkay)
            {
                isShown = false;

                UpdateMachineStatusInfo(StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            else
                UpdateMachineStatusInfo(StringRes.MSG_WRIST_ANGLES_SET);

            if (isShown && m_Axis != null)
            {
                if (!m_Axis.IsSameLimit() && !IsAngleRangeWithinLimits(AngleStart, AngleEnd, m_Axis.NegtiveLimit, m_Axis.PlusLimit))
                {
                    isShown = false;

                    UpdateMachineStatusInfo(StringRes.MSG_INPUT_VALUE_OUT_OF_LIMIT);
                }
            }

            return isShown;
        }

        /// <summary>
        /// Orders both pairs so either argument may be the larger, then requires the angle range to
        /// lie inside the limit range, bounds inclusive. Example: angles 90 and -30 with limits 120
        /// and -120 give [-30, 90] inside [-120, 120], so the result is true; an angle of 130 would
        /// fail the max test.
        /// </summary>
        private bool IsAngleRangeWithinLimits(double angle1, double angle2, double angleLimit1, double angleLimit2)
        {
            double maxAngle = angle1 > angle2 ? angle1 : angle2;
            double minAngle = angle1 > angle2 ? angle2 : angle1;

            double maxAngleLimit = angleLimit1 > angleLimit2 ? angleLimit1 : angleLimit2;
            double minAngleLimit = angleLimit1 > angleLimit2 ? angleLimit2 : angleLimit1;

            if (maxAngle > maxAngleLimit || minAngle < minAngleLimit)
                return false;

            else if ((maxAngle - minAngle) / 2 > (maxAngleLimit - minAngleLimit) / 2)
                return false;

            else
                return true;
        }

        /// <summary>
        /// Validates the single-angle field for InsertAngle. The axis limits are ordered first, so
        /// the interval is correct whichever limit is larger; the bounds are inclusive.
        /// </summary>
        public bool ValidateInsertAngleInput()
        {
            bool isShown = true;

            if (!tb_singleAngle.ValueOkay)
            {
                isShown = false;

                UpdateMachineStatusInfo(StringRes.MSG_INPUT_VALUE_REQUIRED);
            }
            else
                UpdateMachineStatusInfo(StringRes.MSG_WRIST_ANGLES_SET);

            if (isShown && m_Axis != null)
            {
                double maxAngle = m_Axis.PlusLimit > m_Axis.NegtiveLimit ? m_Axis.PlusLimit : m_Axis.NegtiveLimit;
                double minAngle = m_Axis.PlusLimit > m_Axis.NegtiveLimit ? m_Axis.NegtiveLimit : m_Axis.PlusLimit;

                if (!m_Axis.IsSameLimit() && (AngleInsert < minAngle || AngleInsert > maxAngle))
                {
                    isShown = false;

                    UpdateMachineStatusInfo(StringRes.MSG_INPUT_VALUE_OUT_OF_LIMIT);
                }
            }

            return isShown;
        }

        /// <summary>
        /// Overall form check used by text changes and CheckNominalAvailable: the list must be long
        /// enough, and every filled-in angle field must be inside the axis limits. The out-of-limit
        /// message wins over the too-few-angles message because it is assigned last. The result is
        /// stored in m_bIsInputFieldsReady, and the message goes to the UI only when bMsgRequired
        /// is true.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bOkay = true;

            m_CurrentGuideMsg = StringRes.PCD_CONFIRM_SAVE_CHANGES;
            if (bOkay)
            {
                bOkay = ValidateAngleListOK();
                if (!bOkay)
                    m_CurrentGuideMsg = StringRes.MSG_WRIST_ANGLES_SET;

                if (!ValidateAngleLimit())
                {
                    bOkay = false;
                    m_CurrentGuideMsg = StringRes.MSG_INPUT_VALUE_OUT_OF_LIMIT;
                }
            }
            else
                m_CurrentGuideMsg = StringRes.MSG_INPUT_VALUE_REQUIRED;

            m_bIsInputFieldsReady = bOkay;

            if (bMsgRequired)
                FireMsgtoUI(bOkay, m_CurrentGuideMsg);

            return bOkay;
        }

        /// <summary>
        /// Only fields whose ValueOkay is true are compared against the ordered axis limits, so a
        /// field with ValueOkay false never fails this test. Bounds are inclusive.
        /// </summary>
        private bool ValidateAngleLimit()
        {
            bool ret = true;

            if (m_Axis != null && !m_Axis.IsSameLimit())
            {
                double maxAngle = m_Axis.PlusLimit > m_Axis.NegtiveLimit ? m_Axis.PlusLimit : m_Axis.NegtiveLimit;
                double minAngle = m_Axis.PlusLimit > m_Axis.NegtiveLimit ? m_Axis.NegtiveLimit : m_Axis.PlusLimit;

                if (tb_startAngle.ValueOkay)
                {
                    if (AngleStart < minAngle || AngleStart > maxAngle)
                    {
                        ret = false;
                    }
                }
                if (tb_endAngle.ValueOkay)
                {
                    if (AngleEnd < minAngle || AngleEnd > maxAngle)
                    {
                        ret = false;
                    }
                }
                if (tb_singleAngle.ValueOkay)
                {
                    if (AngleInsert < minAngle || AngleInsert > maxAngle)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        #endregion

        #region Properties
        /// <summary>
        /// AngleStart
        /// </summary>
        public double AngleStart
        {
            get
            {
                // Parses the text and passes it through globalManager.FormatValue with eUnits, so
                // callers get the formatted value rather than the raw text.
                return this.globalManager.FormatValue(Global.ConvertToDouble(tb_startAngle.PCDText), Utilities.ConvertType.eUnits);
            }
            set
            {
                // Writes the value, formatted by globalManager, into the text box through
                // textControl.
                textControl(tb_startAngle, this.globalManager.FormatValue(value, true));
            }
        }

        /// <summary>
        /// AngleEnd
        /// </summary>
        public double AngleEnd
        {
            get
            {
                return this.globalManager.FormatValue(Global.ConvertToDouble(tb_endAngle.PCDText), Utilities.ConvertType.eUnits);
            }
            set
            {
                textControl(tb_endAngle, this.globalManager.FormatValue(value, true));
            }
        }

        /// <summary>
        /// AnglePositionsNumber
        /// </summary>
        public int AnglePositionsNumber
        {
            get
            {
                // Parsing of invalid text is left to Global.ConvertToInt; the field is configured
                // for positive integers.
                return Global.ConvertToInt(tb_numPositions.PCDText);
            }
            set
            {
                textControl(tb_numPositions, value.ToString());
            }
        }

        /// <summary>
        /// AngleInsert
        /// </summary>
        public double AngleInsert
        {
            get
            {
                return this.globalManager.FormatValue(Global.ConvertToDouble(tb_singleAngle.PCDText), Utilities.ConvertType.eUnits);
            }
            set
            {
                textControl(tb_singleAngle, this.globalManager.FormatValue(value, true));
            }
        }

        /// <summary>
        /// WristAngleList
        /// </summary>
        public List<double> WristAngleList
        {
            get
            {
                return m_angleList;
            }
            set
            {
                // Appends each value to the existing list rather than replacing it, and refreshes
                // the list box unsorted after each value.
                foreach(double val in value)
                {
                    m_angleList.Add(val);

                    RefreshAngleList(false);
                }
            }
        }
        #endregion

        #region control Event
        /// <summary>
        /// Replaces the list with AnglePositionsNumber evenly spaced angles from AngleStart to
        /// AngleEnd inclusive, in generation order. Example: start 0, end 90 and 4 positions give
        /// step 90/3 = 30 and the angles 0, 30, 60, 90. A start above the end gives a negative step
        /// and a descending list.
        /// </summary>
        public void GenerateAngleListbyRange()
        {
            bool ok = ValidateAddAnglesByRangeInput();
            if (!ok)
                    return;

            // Cleared only after validation succeeds, so a rejected range keeps the old list.
            ClearAngleList();

            double an_pos = 0;
            int i = 0;
            double angle_Range = AngleEnd - AngleStart;

            if (AnglePositionsNumber > 1)
            {
                // Dividing by count minus one makes the last step land exactly on AngleEnd; the
                // 1.0 forces floating-point division.
                double stepSize = angle_Range / (AnglePositionsNumber - 1.0);

                do
                {
                    an_pos = AngleStart + (stepSize * i);
                    // Rounded to globalManager.DecimalPlaces so accumulated floating-point error
                    // does not show up in the listed angles.
                    an_pos = Math.Round(an_pos, this.globalManager.DecimalPlaces);
                    m_angleList.Add(an_pos);
                    i++;
                } while (i < AnglePositionsNumber);
            }
            else if (AnglePositionsNumber == 1)
            {
                // A single position uses only the start angle; a count of zero leaves the list
                // empty.
                m_angleList.Add(AngleStart);
            }

            RefreshAngleList(false);
        }

        /// <summary>
        /// Adds the single angle unless the list already holds an exactly equal value, then
        /// re-sorts in the direction the list already runs.
        /// </summary>
        public void InsertAngle()
        {
            bool ok = ValidateInsertAngleInput();
            if (!ok)
                return;

            bool isAdd = !m_angleList.Contains(AngleInsert);

            if (isAdd)
            {
                m_angleList.Add(AngleInsert);

                RefreshAngleList(true);
            }
        }

        public void ClearAngleList()
        {
            m_angleList.Clear();

            RefreshAngleList(false);
        }

        /// <summary>
        /// Rebuilds the list box from m_angleList, optionally sorting first. When there are more
        /// than two items, the sort direction follows the first two; otherwise it is ascending.
        /// Example: [90, 45, 0] with 30 inserted becomes [90, 45, 0, 30]; 90 &gt; 45 selects
        /// descending, giving [90, 45, 30, 0].
        /// </summary>
        private void RefreshAngleList(bool needSort)
        {
            if (needSort)
            {
                // 先比較兩個角度決定排序之後是遞增還是遞減
                bool ascOrder = true;

                if (m_angleList.Count > 2)
                {
                    ascOrder = m_angleList[0] < m_angleList[1] ? true : false;
                }

                m_angleList.Sort(
                    delegate(double x, double y)
                    {
                        if (ascOrder)
                            return x.CompareTo(y);
                        else
                            return (-x.CompareTo(y));
                    }
                    );
            }

            // Cleared and refilled in full so the list box shows m_angleList in its current order.
            this.lb_calPositions.Items.Clear();

            foreach (double val in m_angleList)
            {
                this.lb_calPositions.Items.Add(val);
            }
        }
        #endregion

        #region for list box drawing
        private void Lb_calPositions_DrawItem(object sender, DrawItemEventArgs e)
        {
            // Required because the designer sets DrawMode to OwnerDrawFixed; ListBoxHelper paints
            // each item.
            ListBoxHelper.DrawItemEvent(sender, e, 9);
        }
        #endregion

        #region for Keyboard
        private void PCDTextChanged(object sender, EventArgs e)
        {
            // Handles text changes from all four input boxes, but only while NeedUpdateUI is true.
            if (NeedUpdateUI)
            {
                ValidateInputs(false);

                // Raised after ValidateInputs has updated m_bIsInputFieldsReady.
                triggerInputFieldsReadyEvent();
            }
        }
        #endregion

        /// <summary>
        /// Sets the axis used by every limit check. Existing inputs are not re-checked here; the
        /// new limits apply from the next validation.
        /// </summary>
        public void InitializeAxis(AxisDef axis)
        {
            m_Axis = axis;
        }

        protected override void Dispose( bool disposing )
		{
			// Designer components are released only on explicit disposal, before the base form
			// disposes its own resources.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_Wrist_Angles_Setup));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lb_calPositions = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_startAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_endAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tb_numPositions = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_singleAngle = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // pb_Image
            // 
            this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            // 
            // lbl_Title
            // 
            resources.ApplyResources(this.lbl_Title, "lbl_Title");
            this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // lbl_status_info
            // 
            resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
            this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(120)))), ((int)(((byte)(0)))));
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 8);
            this.groupBox1.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 11);
            this.groupBox1.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.lb_calPositions, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // lb_calPositions
            // 
            resources.ApplyResources(this.lb_calPositions, "lb_calPositions");
            this.lb_calPositions.FormattingEnabled = true;
            this.lb_calPositions.Name = "lb_calPositions";
            this.lb_calPositions.Tag = "";
            this.lb_calPositions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.lb_calPositions.ItemHeight = 30;
            this.lb_calPositions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.Lb_calPositions_DrawItem);
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 8);
            this.groupBox2.Controls.Add(this.tableLayoutPanel3);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox2, 5);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.label15, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.label16, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.label17, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_startAngle, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.tb_endAngle, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.tb_numPositions, 1, 2);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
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
            // tb_startAngle
            // 
            resources.ApplyResources(this.tb_startAngle, "tb_startAngle");
            this.tb_startAngle.Name = "tb_startAngle";
            this.tb_startAngle.PCDText = "";
            this.tb_startAngle.ReadOnly = false;
            this.tb_startAngle.TextEntryMode = KeyBoard.EntryMode.eKeyBoard;
            this.tb_startAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_startAngle.WarningStarVisibility = true;
            this.tb_startAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_endAngle
            // 
            resources.ApplyResources(this.tb_endAngle, "tb_endAngle");
            this.tb_endAngle.Name = "tb_endAngle";
            this.tb_endAngle.PCDText = "";
            this.tb_endAngle.ReadOnly = false;
            this.tb_endAngle.TextEntryMode = KeyBoard.EntryMode.eKeyBoard;
            this.tb_endAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_endAngle.WarningStarVisibility = true;
            this.tb_endAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tb_numPositions
            // 
            resources.ApplyResources(this.tb_numPositions, "tb_numPositions");
            this.tb_numPositions.Name = "tb_numPositions";
            this.tb_numPositions.PCDText = "";
            this.tb_numPositions.ReadOnly = false;
            this.tb_numPositions.TextEntryMode = KeyBoard.EntryMode.eKeyBoard;
            this.tb_numPositions.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositiveInteger;
            this.tb_numPositions.WarningStarVisibility = true;
            this.tb_numPositions.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // groupBox3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox3, 8);
            this.groupBox3.Controls.Add(this.tableLayoutPanel4);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox3, 3);
            this.groupBox3.TabStop = false;
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.tb_singleAngle, 1, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label5.Name = "label5";
            // 
            // tb_singleAngle
            // 
            resources.ApplyResources(this.tb_singleAngle, "tb_singleAngle");
            this.tb_singleAngle.Name = "tb_singleAngle";
            this.tb_singleAngle.PCDText = "";
            this.tb_singleAngle.ReadOnly = false;
            this.tb_singleAngle.TextEntryMode = KeyBoard.EntryMode.eKeyBoard;
            this.tb_singleAngle.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_singleAngle.WarningStarVisibility = true;
            this.tb_singleAngle.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // Form_Wrist_Angles_Setup
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Form_Wrist_Angles_Setup";
            this.Load += new System.EventHandler(this.Form_MillTurnRotaryTableCal_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.lbl_status_info, 0);
            this.Controls.SetChildIndex(this.lbl_Title, 0);
            this.Controls.SetChildIndex(this.pb_Image, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.ResumeLayout(false);

		}
        #endregion
    }
}
