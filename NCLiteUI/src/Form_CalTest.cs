/*
 * Shows a calibration-test page as a child window inside the main frame, with ten numeric boxes
 * for nominal and tolerance values in X, Y, Z, D and F under a current-unit caption. The public
 * properties turn box text into doubles through Global.ConvertToDouble and
 * globalManager.FormatValue, and write values back formatted. Every box's TextChangedEvent runs
 * ValidateInputs(true), which posts a status message and records the outcome in
 * m_bIsInputFieldsReady.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Garrolor.Software.NCGage.HelperLib;
using UserControlLibrary.Views.Controls;
using Utilities;
using NCLiteUI.Forms.CustomControl;
using KeyBoard;

namespace NCLiteUI
{
	public class Form_CalTest : baseForm
	{

		#region - GUI component
		private Label label3;
		private Label label2;
		private Label label1;
		private Label label8;
		private Label label9;
		private Label label7;
		protected Label lbl_unit;
		private GroupBox groupBox3;
		private TableLayoutPanel tableLayoutPanel1;
		private Label label5;
		private Label label4;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel3;
		/// <summary>
		/// Nominal boxes: X, Y and Z take signed decimals, while D and F are set to ePositive.
		/// </summary>
		private PCDStarTextBox tb_nomX;
		private PCDStarTextBox tb_nomY;
		private PCDStarTextBox tb_nomZ;
		private PCDStarTextBox tb_nomD;
		private PCDStarTextBox tb_nomF;
		private PCDStarTextBox tb_tolX;
		private PCDStarTextBox tb_tolY;
		private PCDStarTextBox tb_tolZ;
		private PCDStarTextBox tb_tolD;
		private PCDStarTextBox tb_tolF;

		protected CustomizedTitleBar hostedComponent1;

		private IContainer components = null;

		#endregion
		/// <summary>
		/// InitializeComponent must run first because InitialResourceString writes to labels it
		/// creates. SetTopLevel(false) lets the form be hosted inside another window.
		/// </summary>
		public Form_CalTest()
		{
			InitializeComponent();
			//change the component as a part of child window
			this.SetTopLevel(false);
			InitialResourceString();
		}

		protected override void InitialResourceString()
		{
			label7.Text = GlobalResource.StringRes.PCD_CURRENT_UNIT + ":";
			label4.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL;
			label5.Text = GlobalResource.StringRes.PCD_TOLERANCE;
		}

		/// <summary>
		/// Sets the whole style value rather than adding to the base one, so the window is created
		/// as a child of Global.MainHandle at (0,0), sized to the global frame.
		/// </summary>
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;

				// WS_CHILD | WS_CLIPSIBLINGS
				cp.Style = 0x44000000;
				cp.Height = Global.FrameHeight;
				cp.Width = Global.FrameWidth;
				cp.X = 0;
				cp.Y = 0;
				cp.Parent = Global.MainHandle;								// MDI Child Window

				return cp;
			}
		}

		#region - GUI event handler
		/// <summary>
		/// Runs on Load, after construction. Any unit other than Metric shows the inch caption.
		/// </summary>
		private void Form_Tolerance_Load(object sender, System.EventArgs e)
		{
			this.SetFormTitle(this, GlobalResource.StringRes.PCD_CAL_TEST);
			this.SetFormImage(this, Global.LogoImageList.Images["TOLERANCE"]);

			UpdateMachineStatusInfo(string.Empty);

			this.tabSchemeProvider = new SMcMaster.TabSchemeProvider();
			this.tabSchemeProvider.SetTabScheme(this, SMcMaster.TabOrderManager.TabScheme.AcrossFirst);

			lbl_unit.Text = NCLiteCore.Core.GlobalManager.MeasurementUnit == MeasurementUnits.Metric ? GlobalResource.StringRes.PCD_UNIT_MM : GlobalResource.StringRes.PCD_UNIT_INCH;
		}

		#endregion


		#region - toleracne data
		//tip offset - nominal
		public double[] TipOffsetNominalTest
		{
			// Builds a new array on every read, so changing an element of the result does not
			// touch the boxes.
			get
			{
				double[] data = new double[3];
				//strip off unwanted characters from display
				data[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomX.PCDText), ConvertType.Low);
				data[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomY.PCDText), ConvertType.Low);
				data[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_nomZ.PCDText), ConvertType.Low);
				return data;
			}

			// Reads value[0] to value[2], so the array needs at least three elements or indexing
			// throws; extra elements are ignored.
			set
			{
				//format textbox before enter value onto screen
				textControl(tb_nomX, globalManager.FormatValue(value[0], true, ConvertType.Low));
				textControl(tb_nomY, globalManager.FormatValue(value[1], true, ConvertType.Low));
				textControl(tb_nomZ, globalManager.FormatValue(value[2], true, ConvertType.Low));
			}
		}


		//tip offset - tolerance
		public double[] TipOffsetTolerance
		{
			get
			{
				double[] data = new double[3];
				data[0] = globalManager.FormatValue(Global.ConvertToDouble(tb_tolX.PCDText), ConvertType.Low);
				data[1] = globalManager.FormatValue(Global.ConvertToDouble(tb_tolY.PCDText), ConvertType.Low);
				data[2] = globalManager.FormatValue(Global.ConvertToDouble(tb_tolZ.PCDText), ConvertType.Low);
				return data;
			}

			set
			{
				textControl(tb_tolX, globalManager.FormatValue(value[0], true, ConvertType.Low));
				textControl(tb_tolY, globalManager.FormatValue(value[1], true, ConvertType.Low));
				textControl(tb_tolZ, globalManager.FormatValue(value[2], true, ConvertType.Low));
			}
		}

		public double ToleranceDiameter
		{
			get
			{
				return globalManager.FormatValue(Global.ConvertToDouble(tb_tolD.PCDText), ConvertType.Low);
			}

			set
			{
				textControl(tb_tolD, globalManager.FormatValue(value, true, ConvertType.Low));
			}
		}

		public double ToleranceF
		{
			get
			{
				return globalManager.FormatValue(Global.ConvertToDouble(tb_tolF.PCDText), ConvertType.Low);
			}

			set
			{
				textControl(tb_tolF, globalManager.FormatValue(value, true, ConvertType.Low));
			}
		}

		/// <summary>
		/// Set-only, like NominalF: the D and F nominal boxes are written here, but nothing in the
		/// file reads them back.
		/// </summary>
		public double NominalDiameter
		{
			set
			{
				textControl(tb_nomD, globalManager.FormatValue(value, true, ConvertType.Low));
			}
		}

		public double NominalF
		{
			set
			{
				textControl(tb_nomF, globalManager.FormatValue(value, true, ConvertType.Low));
			}
		}

		#endregion

		#region - external interface
		/// <summary>
		/// Runs the same checks without status messages, but still updates m_bIsInputFieldsReady.
		/// </summary>
		public override bool CheckNominalAvailable()
		{
			return ValidateInputs(false);
		}

		/// <summary>
		/// Fails if any of the eight listed boxes reports ValueOkay false. tb_nomD and tb_nomF are
		/// not in that list, so their content does not affect the result.
		/// </summary>
		public override bool ValidateInputs(bool bMsgRequired)
		{
			bool retValue = true;

			//사용자로 부터 NULL을 허용하지 않는 input validation 여부를 확인
			//text field의 경우는 항상 NULL check
			if (!(tb_nomX.ValueOkay && tb_nomY.ValueOkay && tb_nomZ.ValueOkay &&
				tb_tolX.ValueOkay && tb_tolY.ValueOkay && tb_tolZ.ValueOkay &&
				tb_tolD.ValueOkay && tb_tolF.ValueOkay))
			{
				retValue = false;
			}

			if (retValue)
			{
				// Rejects a positive Z tolerance paired with a Z nominal at or above zero. For
				// example, tolerance 0.05 with nominal 0 fails, the same tolerance with nominal
				// -10 passes, and a tolerance of 0 passes for any nominal.
				if (TipOffsetTolerance[2] > 0 && TipOffsetNominalTest[2] >= 0)
				{
					if (bMsgRequired) this.SetStatusText(GlobalResource.StringRes.MSG_CAL_ZVALUE_LARGER_ZERO);
					retValue = false;
				}
				else
				{
					if (bMsgRequired) this.SetStatusText(m_CurrentGuideMsg);
				}
			}
			else
			{
				if (bMsgRequired) this.SetStatusText(GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);
			}

			// Stored on every call, including silent ones, so the flag follows the latest
			// validation.
			m_bIsInputFieldsReady = retValue;

			return retValue;
		}

		#endregion

		/// <summary>
		/// All ten boxes, including tb_nomD and tb_nomF, are wired here, so any edit revalidates
		/// and refreshes the status line.
		/// </summary>
		private void TextChangedEvent(object sender, EventArgs e)
		{
			ValidateInputs(true);
		}



		#region - Dispose

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion

		#region - Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_CalTest));
			this.hostedComponent1 = new UserControlLibrary.Views.Controls.CustomizedTitleBar();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lbl_unit = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_nomX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_nomY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_nomZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_nomD = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_nomF = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_tolX = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_tolY = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_tolZ = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_tolD = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tb_tolF = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.SuspendLayout();
			//
			// pb_Image
			//
			this.pb_Image.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(11)), ((System.Byte)(11)), ((System.Byte)(11)));
			//
			// lbl_Title
			//
			resources.ApplyResources(this.lbl_Title, "lbl_Title");
			this.lbl_Title.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(235)), ((System.Byte)(235)));
			//
			// lbl_status_info
			//
			resources.ApplyResources(this.lbl_status_info, "lbl_status_info");
			this.lbl_status_info.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(245)), ((System.Byte)(120)), ((System.Byte)(0)));
			//
			// label3
			//
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			//
			// label2
			//
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			//
			// label1
			//
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			//
			// label8
			//
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			//
			// label9
			//
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			//
			// label7
			//
			resources.ApplyResources(this.label7, "label7");
			this.label7.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.label7.Name = "label7";
			//
			// lbl_unit
			//
			resources.ApplyResources(this.lbl_unit, "lbl_unit");
			this.lbl_unit.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lbl_unit.Name = "lbl_unit";
			//
			// groupBox3
			//
			this.groupBox3.Controls.Add(this.tableLayoutPanel1);
			resources.ApplyResources(this.groupBox3, "groupBox3");
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.TabStop = false;
			//
			// tableLayoutPanel1
			//
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.label5, 4, 0);
			this.tableLayoutPanel1.Controls.Add(this.label4, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.label8, 0, 5);
			this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label9, 0, 4);
			this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.tb_nomX, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.tb_nomY, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.tb_nomZ, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.tb_nomD, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.tb_nomF, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.tb_tolX, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.tb_tolY, 3, 2);
			this.tableLayoutPanel1.Controls.Add(this.tb_tolZ, 3, 3);
			this.tableLayoutPanel1.Controls.Add(this.tb_tolD, 3, 4);
			this.tableLayoutPanel1.Controls.Add(this.tb_tolF, 3, 5);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			//
			// label5
			//
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			//
			// label4
			//
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			//
			// tb_nomX
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_nomX, 2);
			resources.ApplyResources(this.tb_nomX, "tb_nomX");
			this.tb_nomX.Name = "tb_nomX";
			this.tb_nomX.PCDText = "";
			this.tb_nomX.ReadOnly = false;
			this.tb_nomX.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_nomX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_nomX.WarningStarVisibility = true;
			this.tb_nomX.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_nomY
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_nomY, 2);
			resources.ApplyResources(this.tb_nomY, "tb_nomY");
			this.tb_nomY.Name = "tb_nomY";
			this.tb_nomY.PCDText = "";
			this.tb_nomY.ReadOnly = false;
			this.tb_nomY.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_nomY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_nomY.WarningStarVisibility = true;
			this.tb_nomY.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_nomZ
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_nomZ, 2);
			resources.ApplyResources(this.tb_nomZ, "tb_nomZ");
			this.tb_nomZ.Name = "tb_nomZ";
			this.tb_nomZ.PCDText = "";
			this.tb_nomZ.ReadOnly = false;
			this.tb_nomZ.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_nomZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
			this.tb_nomZ.WarningStarVisibility = true;
			this.tb_nomZ.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_nomD
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_nomD, 2);
			resources.ApplyResources(this.tb_nomD, "tb_nomD");
			this.tb_nomD.Name = "tb_nomD";
			this.tb_nomD.PCDText = "";
			this.tb_nomD.ReadOnly = false;
			this.tb_nomD.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_nomD.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
			this.tb_nomD.WarningStarVisibility = true;
			this.tb_nomD.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_nomF
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_nomF, 2);
			resources.ApplyResources(this.tb_nomF, "tb_nomF");
			this.tb_nomF.Name = "tb_nomF";
			this.tb_nomF.PCDText = "";
			this.tb_nomF.ReadOnly = false;
			this.tb_nomF.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_nomF.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
			this.tb_nomF.WarningStarVisibility = true;
			this.tb_nomF.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_tolX
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_tolX, 2);
			resources.ApplyResources(this.tb_tolX, "tb_tolX");
			this.tb_tolX.Name = "tb_tolX";
			this.tb_tolX.PCDText = "";
			this.tb_tolX.ReadOnly = false;
			this.tb_tolX.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_tolX.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
			this.tb_tolX.WarningStarVisibility = true;
			this.tb_tolX.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_tolY
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_tolY, 2);
			resources.ApplyResources(this.tb_tolY, "tb_tolY");
			this.tb_tolY.Name = "tb_tolY";
			this.tb_tolY.PCDText = "";
			this.tb_tolY.ReadOnly = false;
			this.tb_tolY.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_tolY.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
			this.tb_tolY.WarningStarVisibility = true;
			this.tb_tolY.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_tolZ
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_tolZ, 2);
			resources.ApplyResources(this.tb_tolZ, "tb_tolZ");
			this.tb_tolZ.Name = "tb_tolZ";
			this.tb_tolZ.PCDText = "";
			this.tb_tolZ.ReadOnly = false;
			this.tb_tolZ.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_tolZ.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
			this.tb_tolZ.WarningStarVisibility = true;
			this.tb_tolZ.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_tolD
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_tolD, 2);
			resources.ApplyResources(this.tb_tolD, "tb_tolD");
			this.tb_tolD.Name = "tb_tolD";
			this.tb_tolD.PCDText = "";
			this.tb_tolD.ReadOnly = false;
			this.tb_tolD.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_tolD.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
			this.tb_tolD.WarningStarVisibility = true;
			this.tb_tolD.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tb_tolF
			//
			this.tableLayoutPanel1.SetColumnSpan(this.tb_tolF, 2);
			resources.ApplyResources(this.tb_tolF, "tb_tolF");
			this.tb_tolF.Name = "tb_tolF";
			this.tb_tolF.PCDText = "";
			this.tb_tolF.ReadOnly = false;
			this.tb_tolF.TextEntryMode = KeyBoard.EntryMode.NumPad;
			this.tb_tolF.ValueType = NCLiteUI.Forms.CustomControl.eTextType.ePositive;
			this.tb_tolF.WarningStarVisibility = true;
			this.tb_tolF.TextChangedEvent += new System.EventHandler(this.TextChangedEvent);
			//
			// tableLayoutPanel2
			//
			resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
			this.tableLayoutPanel2.Controls.Add(this.label7, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.lbl_unit, 1, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			//
			// tableLayoutPanel3
			//
			resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
			this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel2, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.groupBox3, 0, 1);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			//
			// Form_CalTest
			//
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(11)), ((System.Byte)(11)), ((System.Byte)(11)));
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.tableLayoutPanel3);
			this.Name = "Form_CalTest";
			this.Load += new System.EventHandler(this.Form_Tolerance_Load);
			this.Controls.SetChildIndex(this.lbl_status_info, 0);
			this.Controls.SetChildIndex(this.tableLayoutPanel3, 0);
			this.Controls.SetChildIndex(this.pb_Image, 0);
			this.Controls.SetChildIndex(this.lbl_Title, 0);
			((System.ComponentModel.ISupportInitialize)(this.pb_Image)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.tableLayoutPanel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
