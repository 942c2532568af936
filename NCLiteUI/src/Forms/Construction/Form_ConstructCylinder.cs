/*
 * Shows the nominal and measured location, diameter and two vector angles of a constructed
 * cylinder, next to a two-list feature selector (myControl) that the user moves features between.
 * The owner pushes values in through the array and double properties, which format numbers into
 * text, and reads nominals back by parsing the PCDStarTextBox text. InitializeComponent wires
 * myControl.AddOrRemoveFeature to a handler that raises frmDoConstructionWorkEvent while the form
 * is not loading; this is how a change of selection asks the owner to construct again. The window
 * is created as a bordered child at the shared sub-form size and position under
 * Global.FeatureHandle.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.Construction
{
    /// <summary>
    /// Form_ConstructCylinder에 대한 요약 설명입니다.
    /// </summary>
    public partial class Form_ConstructCylinder : NCLiteUI.Forms.Form_ConstructFeature
    {
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_actd;
        private System.Windows.Forms.TextBox tb_actz;
        private System.Windows.Forms.TextBox tb_acty;
        private System.Windows.Forms.Label lbl_Nom;
        private System.Windows.Forms.TextBox tb_actx;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private NCLiteUI.Forms.SelectCircleFeature myControl;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private NCLiteUI.Forms.CustomControl.CommentControl commentControl1;

        private PCDStarTextBox tb_nomx;
        private PCDStarTextBox tb_nomy;
        private PCDStarTextBox tb_nomz;
        private PCDStarTextBox tb_nomd;
        private Label label2;
        private Label label4;
        private PCDStarTextBox tb_nomAngle2x;
        private PCDStarTextBox tb_nomAngle2z;
        private System.Windows.Forms.TextBox tb_angle2z;
        private System.Windows.Forms.TextBox tb_angle2x;

        /// <summary> 
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region [생성자]
        /// <summary>
        /// InitializeComponent must run first because InitialResourceString writes Text on controls
        /// it creates; SetTopLevel(false) is what lets the form live inside another window.
        /// </summary>
        public Form_ConstructCylinder()
        {
            //
            // Windows Form 디자이너 지원에 필요합니다.
            //
            InitializeComponent();
            InitialResourceString();

            this.SetTopLevel(false);
        }
        #endregion

        /// <summary>
        /// Replaces designer captions with localized strings: label1 and label3 head the nominal
        /// and measured columns (grid columns 2 and 3, row 0), and label2 and label4 head the angle
        /// rows 5 and 6.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.groupBox3.Text = GlobalResource.StringRes.Form_Caption_Parameters;

            this.label1.Text = GlobalResource.StringRes.PCD_TIP_NOMINAL + @":";

            this.label3.Text = GlobalResource.StringRes.Form_Caption_Measured + @":";
            this.label2.Text = GlobalResource.StringRes.PCD_ANGLE_TO_Z + @":";
            this.label4.Text = GlobalResource.StringRes.PCD_ANGLE_TO_X + @":";
            
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                // Assigning Style replaces every style bit from the base, leaving only a border
                // and child style; the size, position and parent handle then come from Global so
                // the window is created in place inside the feature host.
                param.Style = (int)(KeyBoard.Flags.WindowStyles.WS_BORDER | KeyBoard.Flags.WindowStyles.WS_CHILD);

                param.Height = Global.SubFormHeight;
                param.Width = Global.SubFormWidth;
                param.X = Global.SubFormLocation.X;
                param.Y = Global.SubFormLocation.Y;
                param.Parent = Global.FeatureHandle;
                
                return param;
            }
        }

        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["CONSTRUCTCYLINDER"];            
        }
        
        /// <summary>
        /// Delegates to ValidateInputs with messages off, so the result is whatever that method
        /// reports.
        /// </summary>
        public override bool CheckNominalAvailable()
        {            
            return ValidateInputs(false);
        }

        public override void LogScreen()
        {

        }

        /// <summary>
        /// ReadOnly and TabStop are switched together so a locked coordinate is also skipped by the
        /// Tab key; EnableAxisY and EnableAxisZ follow the same pattern for their boxes.
        /// </summary>
        public void EnableAxisX(bool benabled)
        {
            this.tb_nomx.ReadOnly = !benabled;
            this.tb_nomx.TabStop = benabled;
        }

        public void EnableAxisY(bool benabled)
        {
            this.tb_nomy.ReadOnly = !benabled;
            this.tb_nomy.TabStop = benabled;
        }

        public void EnableAxisZ(bool benabled)
        {
            this.tb_nomz.ReadOnly = !benabled;
            this.tb_nomz.TabStop = benabled;
        }

        /// <summary>
        /// Sets m_bIsInputFieldsReady to true and returns true whatever bMsgRequired is; the
        /// content of the boxes is not examined here.
        /// </summary>
        public override  bool ValidateInputs(bool bMsgRequired)
        {
            
            bool val = (true);

            m_bIsInputFieldsReady = val;

            return val;
        }

        /// <summary>
        /// Empties all twelve boxes, nominal and measured, including the read-only measured boxes.
        /// </summary>
        public override void ClearAllInput()
        {
            removeText(tb_nomx);
            removeText(tb_nomy);
            removeText(tb_nomz);
            removeText(tb_actx);
            removeText(tb_acty);
            removeText(tb_actz);
            removeText(tb_nomd);
            removeText(tb_actd);
            removeText(tb_nomAngle2z);
            removeText(tb_nomAngle2x);
            removeText(tb_angle2z);
            removeText(tb_angle2x);
        }

        public override void ForceConstruct()
        {
            // Construction is triggered through the selector rather than by calling
            // frmDoConstructionWorkEvent directly.
            myControl.InvokeAddOrRemoveFeatureEvent();
        }
        /// <summary>
        /// Only the selector's two lists and its move buttons are toggled; the nominal text boxes
        /// keep their state.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            myControl.leftTextList_Enabled = bEnabled;
            myControl.rightTextList_Enabled = bEnabled;
            myControl.MoveIn_Enabled = bEnabled;
            myControl.MoveOut_Enabled = bEnabled;
        }

        /// <summary>
        /// Revalidates with messages only while NeedUpdateUI is set.
        /// </summary>
        private void PCDTextChanged(object sender, EventArgs e)
        {
            if (this.NeedUpdateUI)
            {
                this.ValidateInputs(true);
            }
        }

        /// <summary>
        /// Index 0 is the angle to Z (tb_nomAngle2z) and index 1 the angle to X (tb_nomAngle2x).
        /// The setter reads both indexes, so an array shorter than two throws
        /// IndexOutOfRangeException.
        /// </summary>
        public double[] NominalVectorAngles
        {
            set
            {                
                textControl(this.tb_nomAngle2z, this.globalManager.FormatAngleValue(value[0], true));
                textControl(this.tb_nomAngle2x, this.globalManager.FormatAngleValue(value[1], true));
            }
            get
            {
                
                double[] val = new double[2];
                // Text is parsed with Global.ConvertToDouble and then passed through FormatValue
                // as an angle, so the value returned is the formatted angle, not the raw parse.
                val[0] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_nomAngle2z.PCDText), Utilities.ConvertType.Angle);
                val[1] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_nomAngle2x.PCDText), Utilities.ConvertType.Angle);
                return val;

            }
        }
        /// <summary>
        /// Write-only; uses the same index order as NominalVectorAngles but fills the read-only
        /// measured angle boxes.
        /// </summary>
        public double[] ActualVectorAngles
        {
            set
            {
                textControl(this.tb_angle2z, this.globalManager.FormatAngleValue(value[0], true));
                textControl(this.tb_angle2x, this.globalManager.FormatAngleValue(value[1], true));
            }
        }
        /// <summary>
        /// Order is x, y, z; the setter needs at least three elements, and the getter builds a new
        /// three-element array on each call from the current box text.
        /// </summary>
        public double[] LocationNominal
        {
            set
            {
                textControl(this.tb_nomx, this.globalManager.FormatValue(value[0], false, Utilities.ConvertType.Length));
                textControl(this.tb_nomy, this.globalManager.FormatValue(value[1], false, Utilities.ConvertType.Length));
                textControl(this.tb_nomz, this.globalManager.FormatValue(value[2], false, Utilities.ConvertType.Length));
            }
            get
            {
                double[] val = new double[3];
                val[0] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_nomx.PCDText), Utilities.ConvertType.Length);
                val[1] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_nomy.PCDText), Utilities.ConvertType.Length);
                val[2] = this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_nomz.PCDText), Utilities.ConvertType.Length);
                return val;

            }
        }
        
        /// <summary>
        /// Write-only counterpart of LocationNominal that fills the read-only measured x, y, z
        /// boxes.
        /// </summary>
        public double[] LocationActual
        {
            set
            {
                textControl(this.tb_actx, this.globalManager.FormatValue(value[0], false, Utilities.ConvertType.Length));
                textControl(this.tb_acty, this.globalManager.FormatValue(value[1], false, Utilities.ConvertType.Length));
                textControl(this.tb_actz, this.globalManager.FormatValue(value[2], false, Utilities.ConvertType.Length));
                
            }
        }

        
        /// <summary>
        /// Both directions go through globalManager as a length, so a value set and read back comes
        /// out in the same formatted form.
        /// </summary>
        public double DiameterNominal
        {
            set
            {
                textControl(this.tb_nomd, this.globalManager.FormatValue(value,false, Utilities.ConvertType.Length));
            }
            get
            {               
                return this.globalManager.FormatValue(Global.ConvertToDouble(this.tb_nomd.PCDText), Utilities.ConvertType.Length);
            }
        }
        public double DiameterActual
        {
            set
            {
                textControl(tb_actd, this.globalManager.FormatValue(value,false, Utilities.ConvertType.Length));
            }
        }

        /// <summary>
        /// The setter clears the left list before assigning, so the new list replaces the old one
        /// instead of adding to it.
        /// </summary>
        public List<string> FeatureList1
        {
            set
            {
                this.myControl.leftTextList_Clear();
                this.myControl.leftTextList = value;
            }
            get
            {
                return myControl.leftTextList;
            }
        }
        public void ClearFeatureList1()
        {
            this.myControl.leftTextList_Clear();
        }
        /// <summary>
        /// Write-only; the right list is cleared and then replaced.
        /// </summary>
        public List<string> FeatureList2
        {
            set
            {
                this.myControl.rightTextList_Clear();
                this.myControl.rightTextList = value;
            }
        }
        /// <summary>
        /// Maps straight onto the selector's left-list selection; SelectedValue2 does the same for
        /// the right list.
        /// </summary>
        public string SelectedValue1
        {
            set
            {
                this.myControl.leftSelectedItem = value;
            }
            get
            {
                return this.myControl.leftSelectedItem;
            }
        }
        
        public string SelectedValue2
        {
            get
            {
                return this.myControl.rightSelectedItem;
            }
            set
            {
                this.myControl.rightSelectedItem = value;
            }
        }

        public string NameForFeatureList1
        {
            set
            {
                this.myControl.leftCaption = value;
            }
        }

        public string NameForFeatureList2
        {            
            set
            {
                this.myControl.rightCaption = value;
            }
        }

        private void myControl_TheSameNameIsSelected(object sender, EventArgs args)
        {
            
        }
        public void MoveInSelectedFeature()
        {
            myControl.MoveIn();
        }
        public void MoveOutSelectedFeature()
        {
            myControl.MoveOut();
        }

        /// <summary>
        /// Skips the work event while m_bFormLoading is true, so lists filled during load do not
        /// start a construction; the null check covers a form with no subscriber.
        /// </summary>
        private void myControl_AddOrRemoveFeature(EventArgs args)
        {
            if(this.frmDoConstructionWorkEvent != null && !this.m_bFormLoading )
                this.frmDoConstructionWorkEvent();
        }

        /// <summary>
        /// Wired to Load in InitializeComponent; it only moves focus to the selector.
        /// </summary>
        private void Form_ConstructCircle_Load(object sender, EventArgs e)
        {
            this.SetDefaultFocus();
        }

        public override void SetDefaultFocus()
        {
            this.myControl.Focus();
        }
    }
}
