/*
 * Lets the user choose how machine, work offset and part coordinates are reported, and which
 * coordinate system each feature and measurement routine counter tile shows. Each choice is a
 * localized string in a combo box, and enum values are turned into those strings and back by
 * comparing text. The constructor builds the controls and captions, and Load fills the lists and
 * selects each one's first item. After that, the set_ methods push saved settings in and the get_
 * methods read them back out. _MachineManager is assigned in Load before the two layout builders
 * that read it, so that order must stay.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using NCLiteCore;
using GlobalResource;
using Utilities;
using Utility.NC.Metrology;
using Garrolor.Software.NCGage.HelperLib;
using SMcMaster;

namespace NCLiteUI.Forms.Setup
{
    public partial class CounterSetup : baseForm
    {
        public CounterSetup()
        {
            InitializeComponent();

            // Clearing the top-level flag lets this form live inside another window; the
            // CreateParams override below then parents it to Global.MainHandle.
            this.SetTopLevel(false);
            // This must run after InitializeComponent, because it writes Text on controls that
            // only exist once that call has made them.
            InitialResourceString();
        }

        public void InitialMessage()
        {
            UpdateMachineStatusInfo(GlobalResource.StringRes.MSG_SAVE_CHANGE_ON_SETUP);
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp =
                     base.CreateParams;
                // Style is assigned outright rather than OR-ed in, so every style bit from
                // base.CreateParams is dropped and only these two flags remain.
                cp.Style = 0x44000000; // WS_CHILD | WS_CLIPSIBLINGS
                // The window fills the global frame size and sits at the top-left corner of the
                // parent's client area.
                cp.Height = Global.FrameHeight;
                cp.Width = Global.FrameWidth;
                cp.X = 0;
                cp.Y = 0;
                cp.Parent = Global.MainHandle;
                return cp;
            }
        }

        /// <summary>
        /// Sets the fixed captions. lbl_left and lbl_right start with the top-left and top-right
        /// texts, which ShowMoreCounters may later swap. lbl_machine's text set here is replaced on
        /// Load by initMachineString.
        /// </summary>
        protected override void InitialResourceString()
        {
            // group title
            gb_optionfor5Axes.Text = StringRes.PCD_COUNTER_LAYOUT;
            
            // tab title
            label7.Text = StringRes.PCD_FEATURE_VIEW;
            // In tableLayoutPanel1, rows 1 and 2 hold the top tiles and rows 4 and 5 the bottom
            // tiles, so each view name appears twice: once for the top pair and once for the
            // bottom pair.
            label8.Text = StringRes.PCD_MEASUREMENT_ROUTINE_VIEW;
            lbl_featureview.Text = StringRes.PCD_FEATURE_VIEW;
            lbl_programview.Text = StringRes.PCD_MEASUREMENT_ROUTINE_VIEW;

            // tile labels
            lbl_left.Text = StringRes.PCD_TL_SIDE;
            lbl_featurebl.Text = StringRes.PCD_BOTTOMLEFT_SIDE;
            lbl_right.Text = StringRes.PCD_TR_SIDE;
            lbl_featurebr.Text = StringRes.PCD_BOTTOMRIGHT_SIDE;

            // reported coordinates
            lbl_machine.Text = StringRes.PCD_MACHINE_COORDS + ":";
            label3.Text = StringRes.PCD_WKO + ":";
            label2.Text = StringRes.PCD_PART_COORDINATE + ":";
        }

        private void CounterSetup_Load(object sender, EventArgs e)
        {
            //form title
            SetFormTitle(this, StringRes.PCD_COUNTER_DISPLAY_SETUP);
            SetFormImage(this, Global.LogoImageList.Images["COUNTERSETUP"]);

            // Reading Items[0] just below assumes initXYZReportedList left at least one entry in
            // each list; an empty list would throw here.
            initXYZReportedList(cb_machinedisplay);
            initXYZReportedList(cb_workoffsetdisplay);
            cb_machinedisplay.SelectedItem = cb_machinedisplay.Items[0];
            cb_workoffsetdisplay.SelectedItem = cb_workoffsetdisplay.Items[0];

            // Must be set before initFeatureCounterLayout and initProgramCounterLayout, which read
            // IsAxesMoreThan3Machine from it.
            _MachineManager = Core.MachineManager;
            if (_MachineManager.IsAxesMoreThan3Machine)
            {
                initXYZReportedList(cb_partDisplay);
                cb_partDisplay.SelectedItem = cb_partDisplay.Items[0];
            }
            else
            {
                // On machines with three axes or fewer, the part combo stays empty and disabled.
                // get_XYZReportedParam reads it only when ProgramsManager.NeedDefineRotaryAxes is
                // set.
                cb_partDisplay.Enabled = false;
            }          

            initFeatureCounterLayout();
            initProgramCounterLayout(); 

            initMachineString();
            
            // The general group tabs down each column first, and the counter layout grid tabs
            // across each row first.
            tabSchemeProvider = new TabSchemeProvider();
            tabSchemeProvider.SetTabScheme(groupBox11, TabOrderManager.TabScheme.DownFirst);
            tabSchemeProvider.SetTabScheme(gb_optionfor5Axes, TabOrderManager.TabScheme.AcrossFirst);

        }

        /// <summary>
        /// Each entry selects the text for its dispMode in the combo chosen by coordType. Other
        /// coordinate types are skipped, and if a type appears twice, the later entry wins.
        /// </summary>
        public void set_XYZReportedParam(structCounterSetup[] param)
        {
            for (int i = 0; i < param.Length; ++i)
            {
                structCounterSetup data = param[i];
                switch (data.coordType)
                {
                    case eCoordinateType.CT_MACHINE:
                        cb_machinedisplay.SelectedItem = getDisplayString(data.dispMode);
                        break;
                    case eCoordinateType.CT_WORKOFFSET:
                        cb_workoffsetdisplay.SelectedItem = getDisplayString(data.dispMode);
                        break;
                    case eCoordinateType.CT_PART:
                        cb_partDisplay.SelectedItem = getDisplayString(data.dispMode);
                        break;
                }
            }
        }

        /// <summary>
        /// Always returns three entries in the order machine, work offset, part. The part entry
        /// keeps its default dispMode unless NeedDefineRotaryAxes is set. A combo with no selection
        /// makes SelectedItem null, and ToString then throws.
        /// </summary>
        public structCounterSetup[] get_XYZReportedParam()
        {
            structCounterSetup[] param = new structCounterSetup[3];

            param[0] = new structCounterSetup();
            param[0].coordType = eCoordinateType.CT_MACHINE;
            param[0].dispMode = getDisplayMode(cb_machinedisplay.SelectedItem.ToString());

            param[1] = new structCounterSetup();
            param[1].coordType = eCoordinateType.CT_WORKOFFSET;
            param[1].dispMode = getDisplayMode(cb_workoffsetdisplay.SelectedItem.ToString());

            param[2] = new structCounterSetup();
            param[2].coordType = eCoordinateType.CT_PART;
            if (ProgramsManager.NeedDefineRotaryAxes)
                param[2].dispMode = getDisplayMode(cb_partDisplay.SelectedItem.ToString());


            return param;
        }

        /// <summary>
        /// The top pair of combos is set for every entry. The bottom pair is touched only when the
        /// two-by-two counter is supported; otherwise it keeps the first item chosen on Load.
        /// </summary>
        public void set_CounterViewSetupParam(structCounterView[] param)
        {
            for (int i = 0; i < param.Length; ++i)
            {
                structCounterView data = param[i];
                switch (data.counterView)
                {
                    case eView.V_FEATURE:
                        cb_featureLeft.SelectedItem = getCoordinateString(data.leftCoord);
                        cb_featureRight.SelectedItem = getCoordinateString(data.rightCoord);
                        if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                        {
                            cb_featurebl.SelectedItem = getCoordinateString(data.bottomleftCoord);
                            cb_featurebr.SelectedItem = getCoordinateString(data.bottomrightCoord);
                        }
                        break;
                    case eView.V_PROGRAM:
                        cb_programLeft.SelectedItem = getCoordinateString(data.leftCoord);
                        cb_programRight.SelectedItem = getCoordinateString(data.rightCoord);
                        if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                        {
                            cb_programbl.SelectedItem = getCoordinateString(data.bottomleftCoord);
                            cb_programbr.SelectedItem = getCoordinateString(data.bottomrightCoord);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Returns two entries, feature then program. For example, a feature left combo showing
        /// GlobalConstParameters.CounterName yields leftCoord = CT_MACHINE. Bottom coordinates are
        /// filled only under two-by-two support.
        /// </summary>
        public structCounterView[] get_CounterViewSetupParam()
        {
            structCounterView[] param = new structCounterView[2];
            param[0] = new structCounterView();
            param[0].counterView = eView.V_FEATURE;
            param[0].leftCoord = getCoordinateType(cb_featureLeft.SelectedItem.ToString());
            param[0].rightCoord = getCoordinateType(cb_featureRight.SelectedItem.ToString());
            if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
            {
                param[0].bottomleftCoord = getCoordinateType(cb_featurebl.SelectedItem.ToString());
                param[0].bottomrightCoord = getCoordinateType(cb_featurebr.SelectedItem.ToString());
            }
            
            param[1] = new structCounterView();
            param[1].counterView = eView.V_PROGRAM;
            param[1].leftCoord = getCoordinateType(cb_programLeft.SelectedItem.ToString());
            param[1].rightCoord = getCoordinateType(cb_programRight.SelectedItem.ToString());
            if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
            {
                param[1].bottomleftCoord = getCoordinateType(cb_programbl.SelectedItem.ToString());
                param[1].bottomrightCoord = getCoordinateType(cb_programbr.SelectedItem.ToString());
            }

            return param;
        }


        /// <summary>
        /// The three display-mode texts, in this order, are handed to ComboBoxUtil.ChangeItemHeight
        /// together with the target combo.
        /// </summary>
        private void initXYZReportedList(ComboBox cb)
        {
            List<string> list = new List<string>();
            list.Add(StringRes.PCD_COUNTER_NO_TOOL_LENGTH);
            list.Add(StringRes.PCD_COUNTER_ALWAYS_TOOL_LENGTH);
            list.Add(StringRes.PCD_COUNTER_PROBE_TIP_CENTER);

            Utilities.ComboBoxUtil.ChangeItemHeight(cb, list);
        }

        /// <summary>
        /// Finds the feature combos by checking whether their Name contains "feature", so renaming
        /// one takes it out of this setup. For example, with no two-by-two support, more than three
        /// axes and a non-GLEASON OEM, each combo lists CounterName, work offset and part
        /// coordinate. With two-by-two support, more than three axes and GLEASON, it lists
        /// CounterName, position, buffer and remain.
        /// </summary>
        private void initFeatureCounterLayout()
        {
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                if (c is ComboBox && c.Name.Contains("feature"))
                {
                    ComboBox cb = c as ComboBox;
                    cb.Items.Add(GlobalConstParameters.CounterName);
                    if(!GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        cb.Items.Add(StringRes.PCD_WORK_OFFSET);
                    }
                    
                    if (_MachineManager.IsAxesMoreThan3Machine)
                    {
                        if (Utilities.NCGUtility.OEM == eOEMType.GLEASON)
                        {
                            cb.Items.Add(StringRes.PCD_MSG_POSITION);
                            cb.Items.Add(StringRes.PCD_COORD_BUFFER);
                            cb.Items.Add(StringRes.PCD_COORD_REMAIN);
                        }
                        else
                        {
                            cb.Items.Add(StringRes.PCD_PART_COORDINATE);
                        }
                    }
                    cb.SelectedItem = cb.Items[0];
                }
            }
        }

        /// <summary>
        /// Same as the feature builder, but it matches "program" and chooses the position, buffer
        /// and remain items by two-by-two support rather than by OEM.
        /// </summary>
        private void initProgramCounterLayout()
        {
            foreach (Control c in tableLayoutPanel1.Controls)
            {
                if (c is ComboBox && c.Name.Contains("program"))
                {
                    ComboBox cb = c as ComboBox;
                    cb.Items.Add(GlobalConstParameters.CounterName);

                    if(!GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                    {
                        cb.Items.Add(StringRes.PCD_WORK_OFFSET);
                    }

                    if (_MachineManager.IsAxesMoreThan3Machine)
                    {
                        if (GlobalUtility.IsTwoByTwoCoordinateCounterSupported())
                        {
                            cb.Items.Add(StringRes.PCD_MSG_POSITION);
                            cb.Items.Add(StringRes.PCD_COORD_BUFFER);
                            cb.Items.Add(StringRes.PCD_COORD_REMAIN);
                        }
                        else
                        {
                            cb.Items.Add(StringRes.PCD_PART_COORDINATE);
                        }
                    }
                    cb.SelectedItem = cb.Items[0];
                }
            }
        }

        /// <summary>
        /// Overwrites the caption from InitialResourceString, so the machine row shows the counter
        /// name without the trailing colon.
        /// </summary>
        private void initMachineString()
        {
            lbl_machine.Text = GlobalConstParameters.CounterName;
        }

        /// <summary>
        /// A mode not handled below returns an empty string, which matches no list item.
        /// </summary>
        private string getDisplayString(CounterDisplayMode mode)
        {
            string Disp = string.Empty;
            switch (mode)
            {
                case CounterDisplayMode.DM_ALWAYSTOOLLENGTH:
                    Disp = StringRes.PCD_COUNTER_ALWAYS_TOOL_LENGTH;
                    break;
                case CounterDisplayMode.DM_NOTOOLLENGTH:
                    Disp = StringRes.PCD_COUNTER_NO_TOOL_LENGTH;
                    break;
                case CounterDisplayMode.DM_PROBETIPCENTER:
                    Disp = StringRes.PCD_COUNTER_PROBE_TIP_CENTER;
                    break;
            }

            return Disp;
        }

        /// <summary>
        /// The comparison is culture-sensitive and case-sensitive. Any text other than the first
        /// two, including an empty string, maps to DM_PROBETIPCENTER.
        /// </summary>
        private CounterDisplayMode getDisplayMode(string selText)
        {

            if (string.Compare(selText, StringRes.PCD_COUNTER_ALWAYS_TOOL_LENGTH) == 0)
                return CounterDisplayMode.DM_ALWAYSTOOLLENGTH;
            else if (string.Compare(selText, StringRes.PCD_COUNTER_NO_TOOL_LENGTH) == 0)
                return CounterDisplayMode.DM_NOTOOLLENGTH;
            else
                return CounterDisplayMode.DM_PROBETIPCENTER;
        }

        /// <summary>
        /// Types not listed return an empty string. CT_MACHINE shows the configurable counter name
        /// rather than a resource string.
        /// </summary>
        private string getCoordinateString(eCoordinateType ect)
        {
            string str = string.Empty;
            switch (ect)
            {
                case eCoordinateType.CT_MACHINE:
                    str = GlobalConstParameters.CounterName;
                    break;
                case eCoordinateType.CT_WORKOFFSET:
                    str = StringRes.PCD_WORK_OFFSET;
                    break;
                case eCoordinateType.CT_PART:
                    str = StringRes.PCD_PART_COORDINATE;
                    break;
                case eCoordinateType.CT_DISTANCE_TO_TARGET:
                    str = StringRes.PCD_MSG_POSITION;
                    break;
                case eCoordinateType.CT_COORDINATE_BUFFER:
                    str = StringRes.PCD_COORD_BUFFER;
                    break;
                case eCoordinateType.CT_DISTANCE_TO_GO:
                    str = StringRes.PCD_COORD_REMAIN;
                    break;
            }
            return str;
        }

        /// <summary>
        /// The part coordinate is the fallback, so unmatched text also becomes CT_PART. For
        /// example, CT_PART gives PCD_PART_COORDINATE here, which falls through to CT_PART again.
        /// The counter name is checked first, so it wins if a resource string happens to equal it.
        /// </summary>
        private eCoordinateType getCoordinateType(string selText)
        {
            if (string.Compare(selText, GlobalConstParameters.CounterName) == 0)
                return eCoordinateType.CT_MACHINE;
            else if (string.Compare(selText, StringRes.PCD_WORK_OFFSET) == 0)
                return eCoordinateType.CT_WORKOFFSET;
            else if (string.Compare(selText, StringRes.PCD_COORD_REMAIN) == 0)
                return eCoordinateType.CT_DISTANCE_TO_GO;
            else if (string.Compare(selText, StringRes.PCD_MSG_POSITION) == 0)
                return eCoordinateType.CT_DISTANCE_TO_TARGET;
            else if (string.Compare(selText, StringRes.PCD_COORD_BUFFER) == 0)
                return eCoordinateType.CT_COORDINATE_BUFFER;
            else
                return eCoordinateType.CT_PART;
        }

        /// <summary>
        /// Shows or hides the part-coordinate row and the whole counter layout group together.
        /// </summary>
        public void Enable5AxesOptions(bool bEnabled)
        {
            tlp_optionfor5axes.Visible = bEnabled;
            gb_optionfor5Axes.Visible = bEnabled;
        }

        /// <summary>
        /// Shows or hides the bottom-row tiles and their captions. When they are shown, the top
        /// captions become top-left and top-right; when hidden, plain left and right. Enabled state
        /// is not changed.
        /// </summary>
        public void ShowMoreCounters(bool bVisible)
        {
            lbl_featureview.Visible = bVisible;
            lbl_featurebl.Visible = bVisible;
            lbl_featurebr.Visible = bVisible;
            cb_featurebl.Visible = bVisible;
            cb_featurebr.Visible = bVisible;

            lbl_programview.Visible = bVisible;
            cb_programbl.Visible = bVisible;
            cb_programbr.Visible = bVisible;

            if(bVisible)
            {
                lbl_left.Text = GlobalResource.StringRes.PCD_TL_SIDE;
                lbl_right.Text = GlobalResource.StringRes.PCD_TR_SIDE;
            }
            else
            {
                lbl_left.Text = GlobalResource.StringRes.PCD_LEFT_SIDE;
                lbl_right.Text = GlobalResource.StringRes.PCD_RIGHT_SIDE;
            }
        }

        /// <summary>
        /// Enables or disables all eight tile combos whether or not they are visible.
        /// </summary>
        public void EnableLayoutOption(bool bEnable)
        {
            cb_featureLeft.Enabled = bEnable;
            cb_featureRight.Enabled = bEnable;
            cb_featurebl.Enabled = bEnable;
            cb_featurebr.Enabled = bEnable;

            cb_programLeft.Enabled = bEnable;
            cb_programRight.Enabled = bEnable;
            cb_programbl.Enabled = bEnable;
            cb_programbr.Enabled = bEnable;
        }
    }

}
