/*
 * Shows two numeric inputs, search distance and prehit distance, in a group box and gives them to
 * callers as doubles. The constructor builds the layout, applies localized captions, seeds both
 * fields from the shared GlobalManager when one exists, and then sets a down-first tab order.
 * Reads parse the box text and writes format the value through GlobalManager, with linear or angle
 * formatting depending on IsAngle. Text edits in either box are passed on through
 * TextChangedCallback, and the two validation methods check only the boxes that are currently
 * visible.
 */
using System;
using System.Windows.Forms;
using NCLiteCore;
using SMcMaster;
using System.Drawing;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using KeyBoard;
using GlobalResource;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI.Forms.CustomControl
{
    public class MotionParamControl : System.Windows.Forms.UserControl
    {
        private bool _IsAngle = false;
        /// <summary>
        /// Shared settings source used for the initial distances and for formatting values in the
        /// distance properties.
        /// </summary>
        GlobalManager globalManager = Core.GlobalManager;

        /// <summary>
        /// Position argument that ValidatePrehitAngle passes to tb_prehit.ValiateNoEqual.
        /// </summary>
        private const int noEqualInNumberPos = 0;

        protected System.Windows.Forms.GroupBox gb_motionParameters;
        protected System.Windows.Forms.TableLayoutPanel tlp_searchdist;
        protected System.Windows.Forms.Label lbl_Search_Distance;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.Label lbl_prehit_distance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private PCDStarTextBox tb_Search_Distance;
        private PCDStarTextBoxLimited tb_prehit;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Determines if the values are being shown as angle measurements or not
        /// </summary>
        public bool IsAngle
        {
            get { return _IsAngle; }
            set
            {
                // This only changes how later reads and writes convert the distances. Text already
                // in the boxes is left as it is, and the constructor's seeding always runs with
                // this flag false.
                _IsAngle = value;
            }
        }

        public MotionParamControl()
        {
            InitializeComponent();
            InitialResourceString();
            if (globalManager != null)
            {
                SearchDistance = globalManager.SearchDistance;
                PrehitDistance = globalManager.PreHit;
            }
            TabOrderManager newLoader = new TabOrderManager(this);
            newLoader.SetTabOrder(TabOrderManager.TabScheme.DownFirst);
        }

        protected void InitialResourceString() 
        {
            this.gb_motionParameters.Text = StringRes.Form_Caption_Motion_Parameters;
            this.lbl_prehit_distance.Text = StringRes.Form_Caption_Prehit_Distance;
            this.lbl_Search_Distance.Text = StringRes.Form_Caption_Search_Distance;

        }

        private void MotionParamControl_Load(object sender, EventArgs e)
        {

        }

        public double PrehitDistance
        {
            get
            {
                // In the designer this returns 0 without reading the box. Otherwise the text is
                // parsed with Global.ConvertToDouble. A linear value then goes through FormatValue
                // with ConvertType.Number, while an angle value is returned as parsed.
                if (!DesignMode)
                    if (!_IsAngle)
                    {
                        return globalManager.FormatValue(Global.ConvertToDouble(tb_prehit.PCDText), ConvertType.Number);
                    }
                    else
                    {
                        return  Global.ConvertToDouble(tb_prehit.PCDText);
                    }
                else
                    return 0;
            }
            set
            {
                // Nothing is written in the designer. A linear value is formatted with FormatValue
                // and an angle with FormatAngleValue, and the string is stored through textControl
                // so the write also works from a worker thread.
                if (!DesignMode)
                {
                    if(!_IsAngle)
                    {
                        textControl(tb_prehit, globalManager.FormatValue(value, true, ConvertType.Number));
                    }
                    else
                    {
                        textControl(tb_prehit, globalManager.FormatAngleValue(value, true));
                    }
                    
                }
            }
        }

        public double SearchDistance
        {
            get
            {
                if (!DesignMode)
                {
                    if(!_IsAngle)
                    {
                        return globalManager.FormatValue(Global.ConvertToDouble(tb_Search_Distance.PCDText), ConvertType.Number);
                    }
                    else
                    {
                        return Global.ConvertToDouble(tb_Search_Distance.PCDText);
                    }
                }
                else
                    return 0;
            }
            set
            {
                if (!DesignMode)
                {
                    if(!_IsAngle)
                    {
                        textControl(tb_Search_Distance, globalManager.FormatValue(value, true, ConvertType.Number));
                    }
                    else
                    {
                        textControl(tb_Search_Distance, globalManager.FormatAngleValue(value, true));
                    }
                    
                }
            }
        }
        
        public void UpdateSearchAngleTitle(string text)
        {
            this.lbl_Search_Distance.Text = text;
        }

        public void UpdatePrehitTitle(string text)
        {
            this.lbl_prehit_distance.Text = text;
        }

        /// <summary>
        /// Search distance is logged only while its row is shown. The prehit text is always logged.
        /// </summary>
        public void LogScreen()
        {
            if (this.tlp_searchdist.Visible)
                LogFileOutput.MenuLogOut.Write("Search distance:" + this.tb_Search_Distance.PCDText);
            LogFileOutput.MenuLogOut.Write("Prehit distance:" + this.tb_prehit.PCDText);
        }

        protected void textControl(PCDStarTextBox myControl, string txt)
        {
            // Off the UI thread the assignment runs synchronously through Invoke, so the text is
            // set before this method returns.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                    {
                        myControl.PCDText = txt;
                    }));
                return;
            }
            else
            {
                myControl.PCDText = txt;
            }
        }

        /// <summary>
        /// Both checks run even after a failure, because reading ValueOkay also shows or hides each
        /// box's warning star. A box reports Visible false while its row is hidden, so
        /// ShowDistance, ShowPrehitDistance and EnableSearchDistance(false) take that box out of
        /// validation.
        /// </summary>
        public bool ValidateValues()
        {
            bool retStatus = true;

            if (this.tb_prehit.Visible)
            {
                if (!this.tb_prehit.ValueOkay)
                {
                    retStatus = false;
                }
            }

            if (this.tb_Search_Distance.Visible)
            {
                if (!this.tb_Search_Distance.ValueOkay)
                {
                    retStatus = false;
                }
            }
            return retStatus;
        }

        public bool ValidatePrehitAngle()
        {
            bool retStatus = true;

            if (this.tb_prehit.Visible)
            {
                // ValiateNoEqual is called only when ValueOkay has already passed, since || stops
                // at the first true operand.
                if (!this.tb_prehit.ValueOkay || !tb_prehit.ValiateNoEqual(noEqualInNumberPos))
                {
                    retStatus = false;
                }
            }
            return retStatus;
        }

        public event System.EventHandler TextChangedCallback;
        /// <summary>
        /// Receives TextChangedEvent from both boxes. The sender passed on is the inner text box of
        /// whichever PCDStarTextBox changed, not the PCDStarTextBox itself.
        /// </summary>
        private void PCDTextChanged(object sender, System.EventArgs e)
        {
            if (TextChangedCallback != null)
                TextChangedCallback(sender, e);
        }

        public void ShowDistance(bool bVisible)
        {
            // While the search box is disabled, its row keeps its current visibility and this call
            // has no effect.
            if (this.tb_Search_Distance.Enabled)
                this.tlp_searchdist.Visible = bVisible;
        }
        public void ShowPrehitDistance(bool bVisible)
        {
            this.tableLayoutPanel1.Visible = bVisible;
        }
       
        public void EnableControls(bool bEnabled)
        {
            // Setting PCDStarTextBox.ReadOnly to true also hides that box's warning star.
            this.tb_prehit.ReadOnly = !bEnabled;
            this.tb_prehit.TabStop = bEnabled;
            this.tb_Search_Distance.ReadOnly = !bEnabled;
            this.tb_Search_Distance.TabStop = bEnabled;
        }
        public void EnableSearchDistance(bool bEnabled)
        {
            this.tb_Search_Distance.ReadOnly = !bEnabled;
            this.tb_Search_Distance.TabStop = bEnabled;
            // Unlike EnableControls, this also hides the whole search row when disabling and shows
            // it again when enabling.
            this.tlp_searchdist.Visible = bEnabled;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The prehit row is row 0 and the search row is row 1 of the outer table. Both boxes
        /// accept positive numbers only, the prehit box also has a lower limit of 1E-06, and both
        /// send their text changes to PCDTextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotionParamControl));
            this.gb_motionParameters = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tlp_searchdist = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_Search_Distance = new System.Windows.Forms.Label();
            this.tb_Search_Distance = new PCDStarTextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lbl_prehit_distance = new System.Windows.Forms.Label();
            this.tb_prehit = new PCDStarTextBoxLimited();
            this.gb_motionParameters.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tlp_searchdist.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_motionParameters
            // 
            this.gb_motionParameters.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.gb_motionParameters, "gb_motionParameters");
            this.gb_motionParameters.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.gb_motionParameters.Name = "gb_motionParameters";
            this.gb_motionParameters.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.tlp_searchdist, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // tlp_searchdist
            // 
            resources.ApplyResources(this.tlp_searchdist, "tlp_searchdist");
            this.tlp_searchdist.Controls.Add(this.lbl_Search_Distance, 0, 0);
            this.tlp_searchdist.Controls.Add(this.tb_Search_Distance, 1, 0);
            this.tlp_searchdist.Name = "tlp_searchdist";
            // 
            // lbl_Search_Distance
            // 
            resources.ApplyResources(this.lbl_Search_Distance, "lbl_Search_Distance");
            this.lbl_Search_Distance.Name = "lbl_Search_Distance";
            // 
            // tb_Search_Distance
            // 
            resources.ApplyResources(this.tb_Search_Distance, "tb_Search_Distance");
            this.tb_Search_Distance.Name = "tb_Search_Distance";
            this.tb_Search_Distance.PCDText = "";
            this.tb_Search_Distance.ReadOnly = false;
            this.tb_Search_Distance.ValueType = eTextType.ePositive;
            this.tb_Search_Distance.WarningStarVisibility = true;
            this.tb_Search_Distance.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_Search_Distance.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lbl_prehit_distance, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tb_prehit, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lbl_prehit_distance
            // 
            resources.ApplyResources(this.lbl_prehit_distance, "lbl_prehit_distance");
            this.lbl_prehit_distance.Name = "lbl_prehit_distance";
            // 
            // tb_prehit
            // 
            resources.ApplyResources(this.tb_prehit, "tb_prehit");
            this.tb_prehit.Name = "tb_prehit";
            this.tb_prehit.PCDText = "";
            this.tb_prehit.ReadOnly = false;
            this.tb_prehit.ValueType = eTextType.ePositive;
            this.tb_prehit.WarningStarVisibility = true;
            this.tb_prehit.TextEntryMode = KeyBoard.EntryMode.Numeric;
            this.tb_prehit.LowerLimit = 1E-06D;
            this.tb_prehit.TextChangedEvent += new System.EventHandler(this.PCDTextChanged);
            // 
            // MotionParamControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.Controls.Add(this.gb_motionParameters);
            this.Name = "MotionParamControl";
            this.Load += new System.EventHandler(this.MotionParamControl_Load);
            this.gb_motionParameters.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tlp_searchdist.ResumeLayout(false);
            this.tlp_searchdist.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
