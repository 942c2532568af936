/*
 * A measurement-program sub-form collects one value, the height of a clearance plane for the probe
 * tip. It also has a check box that chooses whether that value is taken from the screen. The
 * Feature base class supplies the shared state and helpers: editingMode, m_bLearnCompleted,
 * MeasureFeature, globalManager, the counter panel and message firing. Edits to the height box
 * revalidate the form and refresh its warning star. CreateParams makes the window a child of a
 * host handle, sized and positioned from Global settings.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using Utilities;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.Move
{
    public class Clearance_Plane : Feature
    {
        private GroupBox groupBox2;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panel_forCounter;
        private GroupBox groupBox1;
        private CheckBox chk_UseValuesInControl;
        private TableLayoutPanel tableLayoutPanel2;
        PCDStarTextBox tb_Height;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because InitialResourceString and AddCounter write
        /// to controls it creates. SetTopLevel(false) lets the form be embedded as a child of
        /// another window.
        /// </summary>
        public Clearance_Plane()
        {
            InitializeComponent();

            InitialResourceString();
            this.SetTopLevel(false);

            AddCounter(panel_forCounter);

            ChangeForMode(editingMode);

        }

        protected override void InitialResourceString()
        {
            chk_UseValuesInControl.Text = GlobalResource.StringRes.PCD_LEARN_USING_VALUES_ON_SCREEN;

            this.groupBox2.Text = GlobalResource.StringRes.PCD_DIRECTIONAL_PLANE_HEIGHT_OF_PROBE_TIP;
        }


        /// <summary>
        /// Maps the check box onto only two enum values. The setter ticks the box only for
        /// eUseValueShownOnCOntrol and clears it for any other value. Changing Checked raises
        /// CheckedChanged, which reports a measure-option change.
        /// </summary>
        protected override Utilities.eParameterGetMethod ParameterGetMethod
        {
            get
            {
                Utilities.eParameterGetMethod eRet = eParameterGetMethod.eManual;

                eRet = chk_UseValuesInControl.Checked ? eParameterGetMethod.eUseValueShownOnCOntrol : eParameterGetMethod.eManual;

                return eRet;
            }

            set
            {
                chk_UseValuesInControl.Checked = (value == Utilities.eParameterGetMethod.eUseValueShownOnCOntrol);
            }
        }



        /// <summary>
        /// The getter converts the box text to a double and passes it through FormatValue in
        /// millimetres. The setter formats the value and writes it to the box through the base
        /// textControl helper.
        /// </summary>
        public double PlaneHeight
        {
            get { return globalManager.FormatValue(Global.ConvertToDouble(tb_Height.PCDText), ConvertType.eMM); }
            set { textControl(tb_Height, globalManager.FormatValue(value, true, ConvertType.eMM)); }
        }



        /// <summary>
        /// The style is replaced outright rather than combined with the base style. Size, position
        /// and parent handle all come from Global, so every sub-form of this kind occupies the same
        /// host slot.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style = 0x44000000;

                cp.Height = Global.SubFormHeight;
                cp.Width = Global.SubFormWidth;
                cp.X = Global.SubFormLocation.X;
                cp.Y = Global.SubFormLocation.Y;
                cp.Parent = Global.FeatureHandle;
                return cp;

            }
        }


        public override System.Drawing.Image getIconImage()
        {
            return Global.LogoImageList.Images["CLEARANCE_PLANE"];
        }

        public override void SetDefaultFocus()
        {
            tb_Height.Focus();
        }

        public override bool IsFeature()
        {
            return true;
        }
        /// <summary>
        /// Runs the full validation with the user message turned on.
        /// </summary>
        public override bool CheckNominalAvailable()
        {
            return (ValidateInputs(true));
        }
        public override void LogScreen()
        {
            Utilities.LogFileOutput.MenuLogOut.Write("Plane height of probe tip:" + ((Control)tb_Height).Text);
            base.LogScreen();
        }



        /// <summary>
        /// The common checks run first. The height box is checked only when the form is not
        /// measuring or learning has finished; otherwise it is ignored. The result is stored in
        /// m_bIsInputFieldsReady, and the message is fired with that result whether it passed or
        /// failed.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {

            bool bRet = ValidateCommons();
            if (MeasureFeature == false || m_bLearnCompleted==true)
            {
                if (!tb_Height.ValueOkay) { bRet = false; }
            }
            m_bIsInputFieldsReady = bRet;
            if (bMsgRequired) FireMsgtoUI(bRet, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bRet;
        }

        public override void ClearAllInput()
        {
            tb_Height.ClearText();
            SetWarningStars();
        }


        /// <summary>
        /// Setting AutoCheck to false stops clicks from toggling the box while leaving it visible.
        /// The change is made on the UI thread, through a synchronous Invoke when the call comes
        /// from another thread.
        /// </summary>
        public override void EnableUseValueOnScreenControl(bool bEnabled)
        {
            
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    chk_UseValuesInControl.AutoCheck = bEnabled;
                }));
            }
            else
            {
                chk_UseValuesInControl.AutoCheck = bEnabled;
            }
        }
        private void chk_LearnUsingValue_CheckedChanged(object sender, EventArgs e)
        {
            MeasureOptionChangedEvent(CustomControl.MeasureOptionControl.OptionType.eLearnUseValues);
        }




        private void Clearance_Plane_Load(object sender, EventArgs e)
        {
           
        }


        /// <summary>
        /// Each edit revalidates and shows the message. When learning is not complete and the box
        /// is unticked, SetWarningStars hides the star, because it copies Checked, which is false.
        /// </summary>
        private void PCD_TextChanged(object sender, EventArgs e)
        {
            ValidateInputs(true);
            if (m_bLearnCompleted==false && chk_UseValuesInControl.Checked==false)
                        SetWarningStars();

        }




        protected override void GenerateListOfPCDStarTextboxes()
        {
             boxesCheckedForMode.Add(tb_Height);
        }

        /// <summary>
        /// The star on the height box is shown only while the use-values check box is ticked.
        /// </summary>
        public override void SetWarningStars()
        {
            bool isShow = this.chk_UseValuesInControl.Checked;
            tb_Height.WarningStarVisibility = isShow;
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
        /// Layout comes from the resource file. The height box accepts eDecimal input and reports
        /// each edit to PCD_TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Clearance_Plane));
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tb_Height = new NCLiteUI.Forms.CustomControl.PCDStarTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panel_forCounter = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chk_UseValuesInControl = new System.Windows.Forms.CheckBox();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox2
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox2, 5);
            this.groupBox2.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox2.Name = "groupBox2";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox2, 4);
            this.groupBox2.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tb_Height, 2, 1);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tb_Height
            // 
            resources.ApplyResources(this.tb_Height, "tb_Height");
            this.tb_Height.Name = "tb_Height";
            this.tb_Height.PCDText = "";
            this.tb_Height.ReadOnly = false;
            this.tb_Height.ValueType = NCLiteUI.Forms.CustomControl.eTextType.eDecimal;
            this.tb_Height.TextChangedEvent += new System.EventHandler(this.PCD_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.groupBox2, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel_forCounter, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 18);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // panel_forCounter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.panel_forCounter, 5);
            resources.ApplyResources(this.panel_forCounter, "panel_forCounter");
            this.panel_forCounter.Name = "panel_forCounter";
            this.tableLayoutPanel1.SetRowSpan(this.panel_forCounter, 7);
            // 
            // groupBox1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.groupBox1, 5);
            this.groupBox1.Controls.Add(this.chk_UseValuesInControl);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.tableLayoutPanel1.SetRowSpan(this.groupBox1, 2);
            this.groupBox1.TabStop = false;
            // 
            // chk_UseValuesInControl
            // 
            resources.ApplyResources(this.chk_UseValuesInControl, "chk_UseValuesInControl");
            this.chk_UseValuesInControl.Name = "chk_UseValuesInControl";
            this.chk_UseValuesInControl.UseVisualStyleBackColor = true;
            this.chk_UseValuesInControl.CheckedChanged += new System.EventHandler(this.chk_LearnUsingValue_CheckedChanged);
            // 
            // Clearance_Plane
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(11, 11, 11);
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Clearance_Plane";
            this.Load += new System.EventHandler(this.Clearance_Plane_Load);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
