/*
 * Forms the base for feature-measurement screens. The measure-option and motion-parameter controls
 * are reached only through virtual getters that return null here, and each property that forwards
 * to them falls back to a fixed default when the control is absent or the form is in the designer.
 * Validation checks the motion parameters before the measure options and stores the result in
 * m_bIsInputFieldsReady. InitialFeatureLoad wires the option control's delegates to
 * MeasureOptionChangedEvent and LocalClearancePlaneTextChange, which revalidate and raise
 * eUseValueModeCheckedChanged or eLCPCheckedChanged. The warning-star text boxes are collected on
 * first use and shared by ChangeForMode and SetWarningStars.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Schema;
using NCLiteUI.Forms.CustomControl;

using NCLiteCore;

using Utilities;
using LogFileOutput = Utilities.LogFileOutput;

namespace NCLiteUI
{
    public class Feature : baseChildForm
    {
        /// <summary>
        /// Captured once when the form is constructed; initUseValueInCtrl and initCheckMeasMode
        /// read their defaults from it.
        /// </summary>
        protected GlobalManager m_globalManager = Core.GlobalManager;
        /// <summary>
        /// Raised when the option control switches between measuring and using stored values,
        /// before the form revalidates.
        /// </summary>
        public Invokingdelegate eUseValueModeCheckedChanged = null;
        protected SMcMaster.TabSchemeProvider tabSchemeProvider1 = new SMcMaster.TabSchemeProvider();

        protected bool editingMode = false;
        /// <summary>
        /// Cache of star text boxes, filled by GenerateListOfPCDStarTextboxes only while it is
        /// empty.
        /// </summary>
        protected List<PCDStarTextBox> boxesCheckedForMode = new List<PCDStarTextBox>();

        private System.ComponentModel.IContainer components = null;

        public Feature()
        {
            InitializeComponent();
        }

        #region Handle Counter and Other View
        /// <summary>
        /// Clears everything in the container before adding the counter, so whatever it held is
        /// removed. m_counterView selects the counter's view, and m_bHasCounterView records that
        /// this form now shows one.
        /// </summary>
        protected virtual void AddCounter(Control ctrlcontainer)
        {
            if (ctrlcontainer != null)
            {
                //multi-thread issue.OneThreadMeasuringOneFeature cannot occur, but multithread counter.Clear occurs
                //suspected somewhere create invisible 
                ctrlcontainer.Controls.Clear();
                CounterManager manager = Global.CounterManager;
                if (manager != null)
                {
                    Control counter = manager.set_View(m_counterView);
                    m_bHasCounterView = true;
                    ctrlcontainer.Controls.Add(counter);
                    counter.Dock = DockStyle.Fill;
                    counter.TabStop = false;
                }
            }
        }
        /// <summary>
        /// get 
        /// </summary>
        /// <returns></returns>
        public virtual MeasureOptionControl get_OptionObj()
        {
            // Returns no option control by default; forms that have one override this, and every
            // caller here checks for null.
            return null;
        }

        /// <summary>
        /// get 
        /// </summary>
        /// <returns></returns>
        public virtual MotionParamControl get_MotionParamObj()
        {
            // Also null here, so motion-parameter members do nothing and report defaults until a
            // form overrides this.
            return null;
        }

        public virtual ZAxisMeasControl get_3AxesReportingObj()
        {
            return null;
        }

        /// <summary>
        /// show search distance or PPA
        /// </summary>
        /// <param name="isShow"></param>
        public void ShowSearchDistance(bool isShow)
        {
            if (get_MotionParamObj() != null) get_MotionParamObj().ShowDistance(isShow);
        }

        protected virtual eView defineCounterView()
        {
            // Stores the chosen view in m_counterView, which AddCounter passes to the counter
            // manager.
            m_counterView = eView.Coordinates;
            return m_counterView;
        }

        public override bool IsFeature()
        {
            return true;
        }
        #endregion

        #region Prameter Get method (use value on screen) and Check measure mode
        protected virtual eParameterGetMethod ParameterGetMethod
        {
            get
            {
                // Without an option control the method is MeasureNew. Otherwise the control's
                // MeasureFeature box decides: checked gives MeasureNew, unchecked gives
                // UseExistingStored. Setting it without an option control is ignored, so reading
                // it back still gives MeasureNew.
                eParameterGetMethod parameterGetMethod = eParameterGetMethod.MeasureNew;
                var optionCtrl = get_OptionObj();
                if(optionCtrl != null) parameterGetMethod = optionCtrl.MeasureFeature ? eParameterGetMethod.MeasureNew : eParameterGetMethod.UseExistingStored; 

                return parameterGetMethod;
            }
            set
            {
                var optionCtrl = get_OptionObj();
                if (optionCtrl != null ) optionCtrl.MeasureFeature = value == eParameterGetMethod.MeasureNew;
            }
        }
        public void initUseValueInCtrl()
        {
            // IsLearnUseValueOnScreen true selects stored values, which leaves MeasureFeature
            // unchecked; false selects a new measurement.
            ParameterGetMethod = m_globalManager.IsLearnUseValueOnScreen ? eParameterGetMethod.UseExistingStored : eParameterGetMethod.MeasureNew;
        }

        public void initCheckMeasMode()
        {
            MeasMode = m_globalManager.MeasMode;
        }

        /// <summary>
        /// Flag to indicate if the feature under consideration needs to be taught -
        /// Similar to "Use on screen value"
        /// </summary>
        public bool MeasureFeature
        {
            get { return (ParameterGetMethod == eParameterGetMethod.MeasureNew); }
            set { ParameterGetMethod = value ? eParameterGetMethod.MeasureNew : eParameterGetMethod.UseExistingStored; }
        }

        public virtual void ChangeForMode(FormStatus formStatus)
        {
            // Only eEdit counts as editing; any other status turns off star repainting on each
            // cached box.
            editingMode = formStatus == FormStatus.eEdit;

            GetListOfPCDStarTextboxes();
            foreach (var item in boxesCheckedForMode)
            {
                item.updateStarOnPaint = editingMode;
            }
        }

        protected void ChangeForMode(bool editingMode)
        {
            FormStatus statusNew;

            // false maps to eUnknown, which the other overload treats like any non-edit status.
            statusNew = editingMode ? FormStatus.eEdit : FormStatus.eUnknown;
            ChangeForMode(statusNew);
        }

        private void GetListOfPCDStarTextboxes()
        {
            // Generation runs only while the cache is empty, so the boxes are collected once. If a
            // form adds none, generation is tried again on each call.
            if (boxesCheckedForMode.Count == 0)
            {
                GenerateListOfPCDStarTextboxes();
            }
        }

        /// <summary>
        /// Derived forms add their star text boxes to boxesCheckedForMode here; the base adds none.
        /// </summary>
        protected virtual void GenerateListOfPCDStarTextboxes()
        { }

        public MeasurementMode MeasMode
        {
            // In the designer or without an option control, the mode reads as eToleranceBased and
            // writes are dropped.
            get { return this.DesignMode ? MeasurementMode.eToleranceBased : get_OptionObj() == null ? MeasurementMode.eToleranceBased : get_OptionObj().MeasMode; }
            set { if (!this.DesignMode && get_OptionObj() != null) get_OptionObj().MeasMode = value; }
        }
        #endregion

        #region TEXTCHANGE
        public void ClearText(TextBox tb)
        {
            tb.Text = String.Empty;
        }

        public void ClearText(PCDStarTextBox tb)
        {
            tb.PCDText = String.Empty;
        }

        public override bool ValidateInputs(bool bMsgRequired)
        {
            // bMsgRequired is not read here. The ValidateCommons result is both stored in
            // m_bIsInputFieldsReady and returned.
            return m_bIsInputFieldsReady = ValidateCommons();
        }

        public override void LogScreen()
        {
            Utilities.LogFileOutput.MenuLogOut.Write("Command comment:" + get_CommentObj().CommentText);
        }

        /// <summary>
        /// check wether motion paramemeter and measure options is OK
        /// </summary>
        /// <returns></returns>
        protected bool ValidateCommons()
        {
            //check move parameter first, can return when error and move focus to error position(x,y,z,feedrate)
            bool isInputFieldsReady = true;
            // A missing control counts as valid, so a form with neither control returns true.
            // Options are checked only if the motion values passed, so a motion error returns
            // false without validating the options.
            if (get_MotionParamObj() != null)
                isInputFieldsReady = get_MotionParamObj().ValidateValues();
            //measure options
            if (isInputFieldsReady && get_OptionObj() != null)
                isInputFieldsReady = get_OptionObj().ValidateValues();

            return isInputFieldsReady;
        }
        #endregion

        #region Enable Control
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
        }

        /// <summary>
        /// enable/disable
        /// 1. measurement option
        /// 2. motion parameter
        /// 3. comment control
        /// </summary>
        /// <param name="bEnabled"></param>
        protected void EnabledCommonControls(bool bEnabled)
        {
            // Each part is skipped when it is absent. The comment box becomes read-only when
            // controls are disabled and editable when they are enabled.
            if (get_OptionObj() != null) get_OptionObj().EnableMeasureControl(bEnabled);
            if (get_MotionParamObj() != null) get_MotionParamObj().EnableControls(bEnabled);
            var commentControl = get_CommentObj();
            if(commentControl != null) commentControl.ReadOnly = !bEnabled; 
        }

        public virtual void EnableControlsForLearn(bool bEnabled)
        {
        }

        public virtual void EnableUseValueOnScreenControl(bool bEnabled)
        {
            if (get_OptionObj() != null) get_OptionObj().EnableUseValueInControl(bEnabled);
        }
        #endregion

        #region LOCAL CLEARANCE PLANE (LCP)
        public bool ClearancePlaneHeightOK
        {
            get
            {
                // Unlike ValidateCommons, a missing option control or the designer gives false
                // here. The result is the option control's whole ValidateValues, not a check of
                // the height alone.
                bool boo = false;
                if (!this.DesignMode && get_OptionObj() != null)
                {
                    boo = get_OptionObj().ValidateValues();
                }
                return boo;
            }
        }

        public bool UseLCP
        {
            // In the designer or without an option control this reads false and ignores writes;
            // LCPHeight likewise reads 0.
            get { return !this.DesignMode && get_OptionObj() != null ? get_OptionObj().UseLCP : false; }
            set { if (!this.DesignMode && get_OptionObj() != null) get_OptionObj().UseLCP = value; }
        }

        public double LCPHeight
        {
            get { return !this.DesignMode && get_OptionObj() != null ? get_OptionObj().LCPHeight : 0; }
            set { if (!this.DesignMode && get_OptionObj() != null) get_OptionObj().LCPHeight = value; }
        }
        #endregion

        #region Prehit distance/Search distance
        public double PrehitDistance
        {
            // Both distances read 0 and drop writes in the designer or without a motion-parameter
            // control.
            get { return !this.DesignMode && get_MotionParamObj() != null ? get_MotionParamObj().PrehitDistance : 0; }
            set { if (!this.DesignMode && get_MotionParamObj() != null) get_MotionParamObj().PrehitDistance = value; }
        }

        public double SearchDistance
        {
            get { return !this.DesignMode && get_MotionParamObj() != null ? get_MotionParamObj().SearchDistance : 0; }
            set { if (!this.DesignMode && get_MotionParamObj() != null) get_MotionParamObj().SearchDistance = value; }
        }
        #endregion

        #region event Handler
        /// <summary>
        /// Process key pressed event of all textboxes.
        /// </summary>
        private void TextBoxs_KeyPressForInteger(object sender, KeyPressEventArgs e)
        {
            // Each key filter hands off to Global with the input type of its field; the plain
            // filter passes no type.
            Global.TextBoxs_KeyPress(sender, e, InputType.Integer);
        }

        private void TextBoxs_KeyPressForPositive(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxs_KeyPress(sender, e, InputType.Positive);
        }

        private void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.TextBoxs_KeyPress(sender, e);
        }

        /// <summary>
        /// Change the color of ok text box when the source textboxs be changed.
        /// </summary>
        private void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            // Acts only while NeedUpdateUI is true. The sender is cast to TextBox for the warning
            // update, so a sender of another type arrives as null. The whole form is then
            // revalidated with messages.
            if (NeedUpdateUI)
            {
                Global.TextBoxs_TextChanged(sender, e);
                ChangeWarningStatus(sender as TextBox);
                ValidateInputs(true);
            }
        }

        private void TextBoxs_LostFocus(object sender, EventArgs e)
        {
            Global.TextBoxs_LostFocus(sender, e);
        }

        public virtual void ShowOption(bool bVisible)
        {
        }

        private void Feature_Load(object sender, EventArgs e)
        {
            // Skipped in the designer. Subscribes to the motion control's text changes after the
            // colour scheme has been applied.
            if (!this.DesignMode)
            {
                var visitor = new NCLiteUI.Schema.NCStyleVisitor();
                visitor.Apply(this);  //used to change colour scheme

                MotionParamControl motionParamControlObj = get_MotionParamObj();
                if(motionParamControlObj != null)
                {
                    motionParamControlObj.TextChangedCallback += Feature_TextChangedCallback;
                }
            }
        }
        private void Feature_TextChangedCallback(object sender, EventArgs e)
        {
        }

        public virtual void ClearUI()
        {
            // Marks learning as not completed.
            m_bLearnCompleted = false;
        }
        #endregion

        #region TabOrderManager
        protected void SetTabOrder(Control ctrl)
        {
            SMcMaster.TabOrderManager tom = new SMcMaster.TabOrderManager(ctrl);
            // The option and motion-parameter controls tab left to right inside themselves; the
            // rest of ctrl follows the custom scheme.
            if(get_OptionObj() != null) tom.SetSchemeForControl(get_OptionObj(), SMcMaster.TabOrderManager.TabScheme.eLeft2Right);
            if(get_MotionParamObj() != null) tom.SetSchemeForControl(get_MotionParamObj(), SMcMaster.TabOrderManager.TabScheme.eLeft2Right);
            tom.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.eCustom);
        }
        #endregion


        protected void InitialFeatureLoad()
        {
            // Focus is set before wiring. The delegates are assigned with =, which replaces any
            // earlier handler, so calling this again does not stack them. Tab order is then
            // applied to the whole form.
            SetDefaultFocus();
            if (!this.DesignMode && get_OptionObj() != null)
            {
                get_OptionObj().MeasureOptionChanged = new MeasureOptionControl.InvokeMeasureOptionChanged(MeasureOptionChangedEvent);
                get_OptionObj().eLCPTextChanged = new MeasureOptionControl.Invokingdelegate(LocalClearancePlaneTextChange);
            }
            SMcMaster.TabOrderManager tom = new SMcMaster.TabOrderManager(this);
            tom.SetTabOrder(SMcMaster.TabOrderManager.TabScheme.eCustom);
        }

        protected void LocalClearancePlaneTextChange()
        {
            // Revalidates before notifying, so eLCPCheckedChanged handlers see the updated
            // m_bIsInputFieldsReady.
            ValidateInputs(true);
            if (eLCPCheckedChanged != null)
            {
                eLCPCheckedChanged();
            }
        }

        #region Handle MeasureOptionChangedEvent
        /// <summary>
        /// with MeasureOption:
        /// - use value changed
        /// - search distance changed
        /// - need CLP vaule changed
        /// </summary>
        /// <param name="type"></param>
        protected virtual void MeasureOptionChangedEvent(MeasureOptionControl.OptionType type)
        {
            switch (type)
            {
                // Switching to measure needs no action here. For use-values, listeners are told
                // first, the search distance is shown only while measuring, and inputs are
                // revalidated. For the clearance plane, listeners are told and then inputs are
                // revalidated.
                case MeasureOptionControl.OptionType.eLearnMeasure:
                    break;
                case MeasureOptionControl.OptionType.eLearnUseValues:
                    if (eUseValueModeCheckedChanged != null)
                    {
                        eUseValueModeCheckedChanged();
                    }
                    if (get_MotionParamObj() != null) get_MotionParamObj().ShowDistance(MeasureFeature);
                    ValidateInputs(true);
                    break;
                case MeasureOptionControl.OptionType.eUseCLP:
                    if (eLCPCheckedChanged != null)
                    {
                        eLCPCheckedChanged();
                    }
                    ValidateInputs(true);
                    break;
            }
        }
        #endregion


        public virtual void SetWarningStars()
        {
            // Without an option control the form reports measure mode, so the stars stay hidden.
            var uncheckedFeature = !MeasureFeature;
            // In stored-value mode each box checks its text to decide its star; in measure mode
            // every star is hidden.
            GetListOfPCDStarTextboxes();
            foreach (var item in boxesCheckedForMode)
            {
                if (uncheckedFeature)
                {
                    item.CheckWarningStar(item.PCDText);
                }
                else
                {
                    item.WarningStarVisibility = false;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then the base form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: a near-black background, no border, and Feature_Load attached to Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Feature));
            this.SuspendLayout();
            // 
            // Feature
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Feature";
            this.Load += new System.EventHandler(this.Feature_Load);
            this.ResumeLayout(false);
        }
    }
}
