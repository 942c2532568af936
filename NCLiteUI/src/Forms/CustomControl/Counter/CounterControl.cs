/*
 * Builds a grid of labels that shows axis names, position readouts, coordinate titles and a unit
 * for one or more coordinate sets, and rewrites their text as new positions arrive. RedrawCounter
 * records the view and rebuilds the grid for the current draw type and window type. Each rebuild
 * refills the shared lists m_axesName, m_axesValue and m_title in creation order. The later
 * setters index into those lists, so they work only after a redraw made with the same AxesNumber.
 * Text updates go through textControl, which moves to the control's thread when called from
 * another thread, and RefreshSize assigns fonts by the string stored in each label's Tag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore;
using NCLiteCore.Tolerance;
using NCLiteUI.Schema;
using OpenTK.Graphics.OpenGL;


namespace NCLiteUI.Forms.CustomControl.Counter
{
    public class CounterControl : UserControl
    {
        /// <summary>
        /// View stored by RedrawCounter. It picks the back and fore colors for every panel and
        /// label built afterwards, independently of the public View property.
        /// </summary>
        private Utilities.eView m_view;
        /// <summary>
        /// Unit label of the current layout. Clear resets it to null and only a Unit label from
        /// CreateLabel sets it, so SetUnit does nothing in layouts without one.
        /// </summary>
        private Label m_unit;

        /// <summary>
        /// Kind of label passed to CreateLabel. It decides the Tag that RefreshSize reads, the
        /// colors, and which list the label joins.
        /// </summary>
        enum eLabelType
        {
            AxisName,
            AxisValue,
            Title,
            Unit,
            None
        }

        /// <summary>
        /// Sets a control's text from any thread. Off the UI thread it re-enters itself through
        /// Invoke, which blocks until the UI thread has run it. If the handle is not yet created,
        /// the update is dropped rather than queued.
        /// </summary>
        protected void textControl(Control myControl, string txt)
        {
            if (myControl.InvokeRequired)
            {
                callback_textControl c = new callback_textControl(textControl);
                if (myControl.IsHandleCreated)
                    this.Invoke(c, new object[] { myControl, txt }); //its a GUI thread call
            }
            else
            {
                myControl.Text = txt;
            }
        }
        /// <summary>
        /// Writes one coordinate set's values into m_axesValue[startIndex..endIndex-1], reading
        /// axisValue from index 0. For example, with five axes and the second set, startIndex 5 and
        /// endIndex 10 send axisValue[0..2] as distances and [3..4] as angles to labels 5..9.
        /// axisValue needs at least endIndex - startIndex entries.
        /// </summary>
        protected void textControl(int startIndex, int endIndex, double[] axisValue)
        {
            string txt = "";

            GlobalManager gManager = Core.GlobalManager;

            for (int i = startIndex; i < endIndex; i++)
            {
                double value = axisValue[i - startIndex];
                // The distance/angle choice uses the position within the set, not the absolute
                // label index, so every set splits the same way: three distances, then angles.
                if ((i - startIndex) < 3)
                    txt = gManager.FormatValue(value, false, Utilities.ConvertType.Distance);
                else
                    txt = gManager.FormatAngleValue(value, false);


                textControl(m_axesValue[i], txt);
            }
        }
        public delegate void UpdateCounterType(int ControlIndex);

        /// <summary>
        /// Stored only; takes effect on the next RedrawCounter.
        /// </summary>
        public eDrawType DrawType
        {
            get { return m_drawType; }
            set { m_drawType = value; }
        }

        public eCounterWindow WindowType
        {
            get { return m_window; }
            set { m_window = value; }
        }

        public Utilities.eView View
        {
            get;
            set;
        }

        /// <summary>
        /// Axes per coordinate set. It sizes the rows when building and is also the stride in
        /// SetCoordinateValue, so change it only together with a redraw, or the indices no longer
        /// match the built labels.
        /// </summary>
        public int AxesNumber
        {
            get { return m_axesNumber; }
            set { m_axesNumber = value; }
        }

        private delegate void callback_textControl(Control myControl, string txt);
        public UpdateCounterType gEventUpdateCounterType = null;

        private eCounterWindow m_window = eCounterWindow.MachineOnly;
        private eDrawType m_drawType = eDrawType.AllInOne;
        private int m_axesNumber = 3;
        private List<Label> m_axesName = new List<Label>();
        private List<Label> m_axesValue = new List<Label>();
        private List<Label> m_title = new List<Label>();
        /// <summary>
        /// Axis names written into the name labels by CreateLayout; it needs at least AxesNumber
        /// entries.
        /// </summary>
        private List<string> m_axesMap = new List<string>();
        private string m_AxisName = string.Empty;
        private string m_topLeft = string.Empty;
        private string m_topRight = string.Empty;
        private string m_bottomLeft = string.Empty;
        private string m_bottomRight = string.Empty;
        private string m_unitText = "Unit";
        private System.ComponentModel.IContainer components = null;
        public CounterControl()
        {
            InitializeComponent();
        }

        private void CounterControl_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the whole grid. The stored view decides the colors, then the old labels are
        /// discarded and new ones are created with placeholder text.
        /// </summary>
        public void RedrawCounter(Utilities.eView screenView)
        {
            m_view = screenView;
            CreateLayout(true);
        }

        /// <summary>
        /// Dispatches to the layout builder, then fills the axis-name labels from m_axesMap.
        /// Layouts with two groups of name labels create 2 × AxesNumber of them, and the second
        /// group reuses the map from its start: with three axes, labels 3, 4 and 5 get map entries
        /// 0, 1 and 2. If there are fewer name labels than axes, nothing is renamed.
        /// </summary>
        private void CreateLayout(bool bErase)
        {
            switch (m_drawType)
            {
                case eDrawType.AllInOne:
                    CreateAllinOneLayout(bErase);
                    break;
                case eDrawType.Horizontal:
                    CreateHorizontalLayout(bErase);
                    break;
                case eDrawType.Vertical:
                    CreateVerticalLayout(bErase);
                    break;
            }

            if (m_axesName.Count >= m_axesNumber)
            {
                for(int i =0; i< m_axesName.Count; i++)
                {
                    if(i < m_axesNumber)
                    {
                        textControl(m_axesName[i], m_axesMap[i]);
                    }
                    else
                    {
                        textControl(m_axesName[i], m_axesMap[i-m_axesNumber]);
                    }
                }
               
            }
        }

        /// <summary>
        /// Builds one table. Row 0 holds a header and titles, then each axis gets a row with its
        /// name in column 0 and a value per coordinate column. With three axes, MachineOnly gives 5
        /// rows × 2 columns (3 names, 3 values, unit in the last row) and TwoCoordinates gives 5 ×
        /// 3 (3 names, 6 values). TwoByTwoCoordinates gives 8 × 4, with a second header at row 4
        /// and its own names and values in rows 5–7.
        /// </summary>
        private void CreateAllinOneLayout(bool bErase)
        {
            if (bErase)
            {
                Clear();
            }

            TableLayoutPanel tlp = new TableLayoutPanel();
            ChangeBackColor(tlp);
            tlp.AutoSize = true;
            this.Controls.Add(tlp);
            tlp.Dock = System.Windows.Forms.DockStyle.Fill;
            tlp.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            switch (m_window)
            {
                case eCounterWindow.MachineOnly:
                    tlp.RowCount = m_axesNumber + 2;
                    tlp.ColumnCount = 2;
                    break;
                case eCounterWindow.TwoCoordinates:
                    tlp.RowCount = m_axesNumber + 2;
                    tlp.ColumnCount = 3;
                    break;
                case eCounterWindow.TwoByTwoCoordinates:
                    tlp.RowCount = ((m_axesNumber + 1) * 2);
                    tlp.ColumnCount = 4;
                    break;
            }

            for (int i = 0; i < tlp.RowCount; i++)
            {
                // Every row gets the same percent, so the rows share the height equally; the
                // column percents below act as relative weights in the same way.
                tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5f));
            }

            for (int i = 0; i < tlp.ColumnCount; i++)
            {
                if (m_window == eCounterWindow.MachineOnly)
                {
                    if (i == 0)
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.3f));
                    else if (i == tlp.ColumnCount - 1)
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.7f));
                }
                else if (m_window == eCounterWindow.TwoCoordinates)
                {
                    if (i == 0)
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.2f));
                    else
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.4f));
                }
                else if (m_window == eCounterWindow.TwoByTwoCoordinates)
                {
                    if (i == 0)
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.1f));
                    else if (i == tlp.ColumnCount - 1)
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.1f));
                    else
                        tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.4f));
                }
            }

            ContentAlignment c;
            ContentAlignment rc;
            ContentAlignment t;
            // The 2×2 layout aligns everything to the top right; the other layouts place names
            // bottom-left and values bottom-right.
            if (m_window == eCounterWindow.TwoByTwoCoordinates)
            {
                rc = ContentAlignment.TopRight;
                t = ContentAlignment.TopRight;
                c = ContentAlignment.TopRight;
            }
            else
            {
                rc = ContentAlignment.BottomRight;
                t = ContentAlignment.BottomRight;
                c = ContentAlignment.BottomLeft;
            }

            Label l = CreateLabel(eLabelType.None, m_AxisName, t);
            tlp.Controls.Add(l, 0, 0);

            l = CreateLabel(eLabelType.Title, m_topLeft, t);
            tlp.Controls.Add(l, 1, 0);

            if (m_window == eCounterWindow.TwoCoordinates || m_window == eCounterWindow.TwoByTwoCoordinates)
            {
                l = CreateLabel(eLabelType.Title, m_topRight, t);
                tlp.Controls.Add(l, 2, 0);
            }

            int columnCount;
            int rowCount;

            // For the 2×2 layout, only the top half and the first three columns are filled here: 8
            // rows give rowCount 4, so rows 1–3 are filled. The last column stays empty as a 0.1
            // spacer. In the other layouts, every column and all rows but the last are filled.
            if (m_window == eCounterWindow.TwoByTwoCoordinates)
            {
                columnCount = tlp.ColumnCount - 1;
                rowCount = tlp.RowCount / 2;
            }
            else
            {
                columnCount = tlp.ColumnCount;
                rowCount = tlp.RowCount - 1;
            }

            // Columns are the outer loop, so m_axesValue holds all values of one coordinate column
            // before those of the next. SetCoordinateValue depends on this order to address a set
            // as a block of AxesNumber labels.
            for (int j = 0; j < columnCount; j++)
            {
                for (int i = 1; i < rowCount; i++)
                {
                    if (j == 0)
                    {
                        l = CreateLabel(eLabelType.AxisName, "X", c);
                    }
                    else
                    {
                        l = CreateLabel(eLabelType.AxisValue, "0.0000", rc);
                    }

                    tlp.Controls.Add(l, j, i);
                }
            }

            // The bottom half of the 2×2 layout is built the same way from row RowCount/2. Its
            // names and values therefore follow the top half's in the shared lists, and its titles
            // become m_title entries 2 and 3.
            if (m_window == eCounterWindow.TwoByTwoCoordinates)
            {
                l = CreateLabel(eLabelType.None, m_AxisName, t);
                tlp.Controls.Add(l, 0, tlp.RowCount / 2);

                l = CreateLabel(eLabelType.Title, m_bottomLeft, t);
                tlp.Controls.Add(l, 1, tlp.RowCount / 2);

                l = CreateLabel(eLabelType.Title, m_bottomRight, t);
                tlp.Controls.Add(l, 2, tlp.RowCount / 2);
                
                int rc1 = tlp.RowCount / 2;

                for (int j = 0; j < tlp.ColumnCount - 1; j++)
                {
                    for (int i = rc1 + 1; i < tlp.RowCount; i++)
                    {
                        if (j == 0)
                        {
                            l = CreateLabel(eLabelType.AxisName, "X", c);
                        }
                        else
                        {
                            l = CreateLabel(eLabelType.AxisValue, "0.0000", rc);
                        }

                        tlp.Controls.Add(l, j, i);
                    }
                }
            }

            // Only these two layouts get a unit label. In every other layout m_unit stays null.
            if (m_window == eCounterWindow.MachineOnly || m_window == eCounterWindow.TwoCoordinates)
            {
                l = CreateLabel(eLabelType.Unit, m_unitText, ContentAlignment.BottomRight);
                tlp.Controls.Add(l, tlp.ColumnCount - 1, tlp.RowCount - 1);

            }

        }

        private void Left_lbl_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Places two single-coordinate tables side by side in equal columns; no unit label is
        /// created.
        /// </summary>
        private void CreateHorizontalLayout(bool bErase)
        {
            if (bErase)
            {
                Clear();
            }

            TableLayoutPanel tlp = new TableLayoutPanel();
            ChangeBackColor(tlp);
            this.Controls.Add(tlp);
            tlp.Dock = DockStyle.Fill;
            tlp.Padding = new Padding(10, 1, 10, 1);

            tlp.RowCount = 1;
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent));
            tlp.ColumnCount = 2;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.5f));
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.5f));

            TableLayoutPanel tlp1 = CreateSingleCoordinate();
            tlp.Controls.Add(tlp1, 0, 0);
            tlp1.Dock = DockStyle.Fill;

            TableLayoutPanel tlp2 = CreateSingleCoordinate();
            tlp.Controls.Add(tlp2, 1, 0);
            tlp2.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Stacks two single-coordinate tables in equal rows; no unit label is created.
        /// </summary>
        private void CreateVerticalLayout(bool bErase)
        {
            if (bErase)
            {
                Clear();
            }

            TableLayoutPanel tlp = new TableLayoutPanel();
            ChangeBackColor(tlp);
            tlp.Padding = new Padding(1, 1, 1, 1);
            tlp.RowCount = 2;
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5f));
            tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5f));
            tlp.ColumnCount = 1;
            tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent));

            this.Controls.Add(tlp);
            tlp.Dock = DockStyle.Fill;

            TableLayoutPanel tlp1 = CreateSingleCoordinate();
            tlp.Controls.Add(tlp1, 0, 0);
            tlp1.Dock = DockStyle.Fill;

            TableLayoutPanel tlp2 = CreateSingleCoordinate();
            tlp.Controls.Add(tlp2, 0, 1);
            tlp2.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Disposing a child removes it from Controls, so the loop ends once every child is gone.
        /// The lists are emptied so that indices in the next layout start from zero again.
        /// </summary>
        private void Clear()
        {
            while (this.Controls.Count > 0)
            {
                this.Controls[0].Dispose();
            }
            m_unit = null;
            m_axesName.Clear();
            m_axesValue.Clear();
            m_title.Clear();
        }

        /// <summary>
        /// Machine view uses the counter back color; any other view uses the feature back color.
        /// </summary>
        private void ChangeBackColor(TableLayoutPanel tlp)
        {
            if (m_view == Utilities.eView.Machine) 
                tlp.BackColor = NCStyle.Instance().CounterBackColor;
            else
                tlp.BackColor = NCStyle.Instance().CounterFeatureBackColor;
        }
        /// <summary>
        /// Builds a table for one coordinate set: a "Machine" title spanning both columns in row 0,
        /// then one row per axis with a name and a value label. Rows are the outer loop here, which
        /// still adds one value per row and so gives the same per-set value order as the all-in-one
        /// layout.
        /// </summary>
        private TableLayoutPanel CreateSingleCoordinate()
        {
            TableLayoutPanel tlp = new TableLayoutPanel();
            ChangeBackColor(tlp);
            tlp.ColumnCount = 2;
            tlp.RowCount = m_axesNumber + 1;

            for (int i = 0; i < tlp.RowCount; i++)
            {
                tlp.RowStyles.Add(new RowStyle(SizeType.Percent, 0.5f));
            }

            for (int i = 0; i < tlp.ColumnCount; i++)
            {
                if (i == 0)
                    tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.15f));
                else
                    tlp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 0.85f));
            }
            Label l = CreateLabel(eLabelType.Title, "Machine", ContentAlignment.BottomRight);
            l.Margin = new Padding(0);
            tlp.Controls.Add(l, 0, 0);
            tlp.SetColumnSpan(l, 2);
            l.Dock = DockStyle.Fill;

            // Draw labels as per above config
            for (int i = 1; i < tlp.RowCount; i++)
            {
                for (int j = 0; j < tlp.ColumnCount; j++)
                {
                    if (j == 0)
                    {
                        l = CreateLabel(eLabelType.AxisName, "X", ContentAlignment.MiddleCenter);
                    }
                    else
                    {
                        l = CreateLabel(eLabelType.AxisValue, "0.000", ContentAlignment.MiddleRight);
                    }
                    tlp.Controls.Add(l, j, i);
                    l.Dock = DockStyle.Fill;
                }
            }
            return tlp;
        }

        /// <summary>
        /// Creates a docked label and registers it by kind. The Tag string picks the font in
        /// RefreshSize: value labels get one tag, titles another, and name, unit and header labels
        /// share a third.
        /// </summary>
        private Label CreateLabel(eLabelType etype, string txt, ContentAlignment cntAlign)
        {
            Label l = new Label();
            l.FlatStyle = FlatStyle.Standard;
            l.Text = txt;
            l.TextAlign = cntAlign;
            l.Dock = DockStyle.Fill;
            l.TabIndex = 1000;

            if (etype == eLabelType.AxisValue)
            {
                l.Tag = "214";
            }
            else if (etype == eLabelType.Title)
            {
                l.Tag = "213";
            }
            else
            {
                l.Tag = "212";
            }
            switch (etype)
            {
                case eLabelType.AxisName:
                    // A negative left margin pulls the axis name slightly left in its cell.
                    l.Margin = new Padding(-3, 0, 0, 0);
                    m_axesName.Add(l);
                    ChangeLabelForeColor(l);
                    break;

                case eLabelType.AxisValue:
                    if (m_view == Utilities.eView.Machine)
                        l.ForeColor = NCStyle.Instance().CounterPositionValueColor;
                    else
                        l.ForeColor = NCStyle.Instance().CounterFeaturePositionValueColor;
                    m_axesValue.Add(l);
                    break;

                case eLabelType.Title:
                    // Title labels get the click handler, which has an empty body.
                    l.Click += new System.EventHandler(Left_lbl_Click);
                    ChangeLabelForeColor(l);
                    m_title.Add(l);
                    break;

                case eLabelType.Unit:
                    m_unit = l;
                    ChangeLabelForeColor(l);
                    break;
                case eLabelType.None:
                    break;
            }
            return l;
        }

        private void ChangeLabelForeColor(Label lbl)
        {
             if (m_view == Utilities.eView.Machine)
                lbl.ForeColor = NCLiteUI.Schema.NCStyle.Instance().CounterForeColor;
            else
                lbl.ForeColor = NCLiteUI.Schema.NCStyle.Instance().CounterFeatureForeColor;

        }
        /// <summary>
        /// Sets the unit text for inches or metric; any other unit gives empty text. The Tag is
        /// replaced with the integer 500, which matches none of the strings RefreshSize checks.
        /// Later RefreshSize calls therefore leave this label's 10-point font as it is.
        /// </summary>
        public void SetUnit(Garrolor.Software.NCGage.HelperLib.MeasurementUnits unit)
        {
            string txt = string.Empty;

            switch (unit)
            {
                case Garrolor.Software.NCGage.HelperLib.MeasurementUnits.Inches:
                        txt = GlobalResource.StringRes.PCD_UNIT_INCH;
                        break;
                case Garrolor.Software.NCGage.HelperLib.MeasurementUnits.Metric:
                        txt = GlobalResource.StringRes.PCD_UNIT_MM;
                        break;
            }

            
            if(m_unit != null)
            {
                m_unit.Tag = 500;
                textControl(m_unit, txt);
                m_unit.Font = new Font(m_unit.Font.FontFamily, 10.0f);
            }
            
        }
        /// <summary>
        /// The enum value is used directly as an index into m_title. Titles are stored in creation
        /// order (top-left, top-right, bottom-left, bottom-right), and the index must be below the
        /// number of titles in the current layout.
        /// </summary>
        public void SetCoordinateTitle(eCoords eVal, string coordText)
        {
            int index = (int)eVal;
            if (m_title.Count > 0)
            {
                textControl(m_title[index], coordText);
            }
        }

        /// <summary>
        /// Keeps the caller's list itself, so later changes to that list show up at the next
        /// redraw.
        /// </summary>
        public void CopyAxesMap(List<string> axesMap)
        {
            m_axesMap = axesMap;
        }
        /// <summary>
        /// Addresses a set as a block of AxesNumber labels: with three axes, set 1 covers labels
        /// 3..5. If every value is the no-coordinate marker, the block is blanked instead of
        /// formatted.
        /// </summary>
        public void SetCoordinateValue(eCoords eVal, double[] axisValue)
        {
            int startIndex = (int)eVal * m_axesNumber;
            int endIndex = ((int)eVal + 1) * m_axesNumber;

            if (is_EmptyCoord(axisValue))
            {
                for (int i = startIndex; i < endIndex; i++)
                {
                    textControl(m_axesValue[i], string.Empty);
                }
            }
            else
            {
                textControl(startIndex, endIndex, axisValue);
            }
        }

        /// <summary>
        /// Returns true only when every element equals NO_COORD_NUM, which also holds for an empty
        /// array; null gives false.
        /// </summary>
        private bool is_EmptyCoord(double[] coord)
        {
            bool rt = true;
            if (coord == null)
                return false;

            for (int i = 0; i < coord.Length; i++)
            {
                rt = rt && (coord[i] == GlobalUtility.NO_COORD_NUM);
            }
            return rt;
        }

        private void CounterControl_SizeChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Walks ctrl and its descendants recursively and sets each label's font from its Tag, all
        /// at the configured counter size. Value and title labels get the heading font, and name
        /// labels get the label font. Labels with other or missing tags keep their font, and labels
        /// built by a later redraw get these fonts only once this runs again.
        /// </summary>
        public void RefreshSize(Control ctrl)
        {
            float fontSize = (float)Global.GetCounterFontSize();

            Font fnt = NCLiteUI.Schema.NCStyleCreator.Instance().CreateMachineDisplayHeadings(fontSize);
            Font fnt1 = NCLiteUI.Schema.NCStyleCreator.Instance().CreateMachineDisplayLabels(fontSize);
            Font fnt2 = NCLiteUI.Schema.NCStyleCreator.Instance().CreateMachineDisplayHeadings(fontSize);
            if (ctrl != null)
            {
                foreach (Control c in ctrl.Controls)
                {
                    if (c is Label)
                    {
                        if (c.Tag != null && !string.IsNullOrEmpty(c.Tag.ToString()))
                        {
                            if (c.Tag.ToString().Equals("214"))
                            {
                                c.Font = fnt;
                            }
                            else if (c.Tag.ToString().Equals("213"))
                            {
                                c.Font = fnt2;
                            }
                            else if (c.Tag.ToString().Equals("212"))
                            {
                                c.Font = fnt1;
                            }
                        }
                    }

                    if (c.Controls.Count > 0)
                    {
                        RefreshSize(c);
                    }
                }
            }


        }

        /// <summary>
        /// Child labels and panels are disposed along with the control by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: AutoSize without auto-scaling, plus a default background and bold font
        /// that labels inherit unless they set their own. It also wires the empty Load and
        /// SizeChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CounterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Lime;
            this.Name = "CounterControl";
            this.Size = new System.Drawing.Size(80, 75);
            this.Tag = "500";
            this.Load += new System.EventHandler(this.CounterControl_Load);
            this.SizeChanged += new System.EventHandler(this.CounterControl_SizeChanged);
            this.ResumeLayout(false);

        }
    }
}
