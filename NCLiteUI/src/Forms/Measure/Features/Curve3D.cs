/*
 * Embeds a measurement sub-form that shows the path points of a 3D curve in a grid. It takes the
 * file name from a keyboard text box and a comment from a comment control. Callers pass a list of
 * CurvePathObject through SetDataGridSourceFunction, which rebuilds _DataSet so that each point
 * fills two consecutive grid rows: the point itself, then either a blank row or a "Measured" row.
 * GetRow relies on that pairing to find a point's row. ScrolltoLine and UpdateMeasuredtoGridData
 * then use it to highlight a point and to fill in its measured X, Y and Z. All three public grid
 * methods marshal onto the grid's UI thread first, so they can be called from worker threads.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using NCLiteUI.Forms.CustomControl;
using OpenTK;
using Utilities;
using HelperLib.Constant;
using LogFileOutput = Utilities.LogFileOutput;
using ExternalFile = Utilities.ExternalFile;

namespace NCLiteUI.Forms.Measure.Features
{
    public partial class Curve3D : Feature
    {
        /// <summary>
        /// Matches SetDataGridSourceFunction's signature so the call can be re-posted through
        /// Control.Invoke.
        /// </summary>
        private delegate void SetDataGridSource(List<CurvePathObject> dt);
        /// <summary>
        /// Holds the data set behind the grid, replaced on every SetDataGridData call; GetRow
        /// searches its first table, and stays -1 until the first load.
        /// </summary>
        private DataSet _DataSet;
        /// <summary>
        /// Text placed in the Type column of the companion row that follows each normal-type point;
        /// that row is the one that receives measured coordinates.
        /// </summary>
        internal const string MEASURED = "Measured";

        public Curve3D()
        {
            // The designer controls must exist before the counter panel, edit mode and resource
            // strings below can be applied to them.
            InitializeComponent();
            // Makes the form a child window rather than a top-level window, so it can sit inside
            // the feature host given in CreateParams.
            this.SetTopLevel(false);
            AddCounter(panel_forCounter);
            ChangeForMode(base.editingMode);
            // Initial Controls
            InitialResourceString();
            // Defaults the file name to a path built from the public document folder and the
            // data-exchange input constants; FileName can overwrite it later.
            tb_FileName.PCDText = NCGUtility.PublicDocPath + ConstantDef.PCD_DATA_EXCHANGE + ConstantDef.PCD_DATA_EXCHANGE_IN;
        }

        private void MockData()
        {
            List<CurvePathObject> ret = new List<CurvePathObject>()
            {
                new CurvePathObject()
                {   
                    Name = "Test 1",
                    Id = "1",
                    Type = Utilities.ExternalFile.ePathType.approach,
                    X = "100",
                    Y = "100",
                    Z = "50"
                },
                new CurvePathObject()
                {
                    Name = "Test 1",
                    Id = "2",
                    Type = Utilities.ExternalFile.ePathType.vertex,
                    X = "100.1",
                    Y = "100.1",
                    Z = "50.1"
                },
                new CurvePathObject()
                {
                    Name = "Test 1",
                    Id = "3",
                    Type = Utilities.ExternalFile.ePathType.approach,
                    X = "100.2",
                    Y = "100.2",
                    Z = "50.2",
                    I = "",
                    J = "",
                    K = "",
                },
                new CurvePathObject()
                {
                    Name = "Test 1",
                    Id = "4",
                    Type = Utilities.ExternalFile.ePathType.normal,
                    X = "100.2",
                    Y = "100.2",
                    Z = "50.2",
                    I = "0.5774",
                    J = "-0.5774",
                    K = "0.5774",
                },
                new CurvePathObject()
                {
                    Name = "Test 1",
                    Id = "5",
                    Type = Utilities.ExternalFile.ePathType.normal,
                    X = "100.5",
                    Y = "100.5",
                    Z = "50.5",
                    I = "0.5774",
                    J = "-0.5774",
                    K = "0.5774",
                },
                new CurvePathObject()
                {
                    Name = "Test 1",
                    Id = "6",
                    Type = Utilities.ExternalFile.ePathType.approach,
                    X = "100.6",
                    Y = "100.6",
                    Z = "50.6",
                },
                new CurvePathObject()
                {
                    Name = "Test 2",
                    Id = "1",
                    Type = Utilities.ExternalFile.ePathType.approach,
                    X = "100.6",
                    Y = "100.6",
                    Z = "50.6",
                },
                new CurvePathObject()
                {
                    Name = "Test 2",
                    Id = "2",
                    Type = Utilities.ExternalFile.ePathType.normal,
                    X = "100.52",
                    Y = "100.52",
                    Z = "50.52",
                    I = "",
                    J = "",
                    K = ""
                }
            };
        }

        /// <summary>
        /// Safe to call from any thread: off the UI thread it re-invokes itself synchronously on
        /// the grid's thread, and only there builds the table.
        /// </summary>
        public void SetDataGridSourceFunction(List<CurvePathObject> dt)
        {
            if (dataGridView_PathObject.InvokeRequired)
            {
                var d = new SetDataGridSource(SetDataGridSourceFunction);
                dataGridView_PathObject.Invoke(d, new object[] { dt });
            }
            else
            {
                SetDataGridData(dt);
            }
        }

        /// <summary>
        /// Reads and writes the PCDText of the file name box rather than its Text.
        /// </summary>
        public string FileName
        {
            get
            {
                return tb_FileName.PCDText;
            }
            set
            {
                tb_FileName.PCDText = value;
            }
        }

        /// <summary>
        /// Passes straight through to the comment control.
        /// </summary>
        public string CommentText
        {
            get
            {
                return commentControl1.CommentText;
            }
            set
            {
                commentControl1.CommentText = value;
            }
        }

        public override CommentControl get_CommentObj()
        {
            return commentControl1;
        }

        /// <summary>
        /// Detaches the grid from its data, but _DataSet is left as it was, so GetRow can still
        /// find rows of the last loaded list.
        /// </summary>
        public void CleanDataGridView()
        {
            dataGridView_PathObject.DataSource = null;
        }
        
        /// <summary>
        /// Builds a fresh nine-column table with two rows per path point and binds it to the grid.
        /// For example, the list [A/1 approach, A/2 normal] gives row 0 A/1 approach, row 1 A/1
        /// blank, row 2 A/2 normal and row 3 A/2 Measured. An empty list gives a bound table with
        /// headers and no rows.
        /// </summary>
        private void SetDataGridData(List<CurvePathObject> PathList)
        {
            // A new data set is created each time, so earlier measured values shown in the grid
            // are replaced by the Measured* fields of the new list.
            _DataSet = new DataSet();
            dataGridView_PathObject.ForeColor = Color.Black;
            DataTable dataTable = new DataTable("PathDataTable");
            dataTable.Columns.Add("Feature");
            dataTable.Columns.Add("Nr");
            dataTable.Columns.Add("Type");
            dataTable.Columns.Add("X");
            dataTable.Columns.Add("Y");
            dataTable.Columns.Add("Z");
            dataTable.Columns.Add("I");
            dataTable.Columns.Add("J");
            dataTable.Columns.Add("K");

            DataRow newRow;

            // Adds one point row per entry, in list order; the companion row must follow directly,
            // because GetRow returns the point row and callers add 1 to reach the companion.
            foreach (var p in PathList)
            {
                newRow = dataTable.NewRow();
                newRow["Feature"] = p.Name;
                newRow["Nr"] = p.Id;
                newRow["Type"] = p.Type;
                newRow["X"] = p.X;
                newRow["Y"] = p.Y;
                newRow["Z"] = p.Z;
                newRow["I"] = p.I;
                newRow["J"] = p.J;
                newRow["K"] = p.K;
                dataTable.Rows.Add(newRow);

                // not normal type, insert empty line
                if (p.Type != ExternalFile.ePathType.normal)
                {
                    // Non-normal points get a companion row that keeps Feature and Nr and leaves
                    // every other cell empty.
                    newRow = dataTable.NewRow();
                    newRow["Feature"] = p.Name;
                    newRow["Nr"] = p.Id;
                    newRow["Type"] = "";
                    newRow["X"] = "";
                    newRow["Y"] = "";
                    newRow["Z"] = "";
                    newRow["I"] = "";
                    newRow["J"] = "";
                    newRow["K"] = "";

                    dataTable.Rows.Add(newRow);
                }
                // normal type, insert measured point line
                else
                {
                    // Normal points get a companion row labelled MEASURED, filled from the
                    // object's Measured* properties (which may be null until measured).
                    newRow = dataTable.NewRow();
                    newRow["Feature"] = p.Name;
                    newRow["Nr"] = p.Id;
                    newRow["Type"] = MEASURED;
                    newRow["X"] = p.MeasuredX;
                    newRow["Y"] = p.MeasuredY;
                    newRow["Z"] = p.MeasuredZ;
                    newRow["I"] = p.MeasuredI;
                    newRow["J"] = p.MeasuredJ;
                    newRow["K"] = p.MeasuredK;
                    dataTable.Rows.Add(newRow);
                }
            }


            _DataSet.Tables.Add(dataTable);
            dataGridView_PathObject.DataSource = _DataSet;
            // The table name here must match the one given to the DataTable above, or the grid
            // shows nothing.
            dataGridView_PathObject.DataMember = "PathDataTable";
            dataGridView_PathObject.EnableHeadersVisualStyles = false;
            dataGridView_PathObject.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(217, 225, 242);
            // Stops the grid from adding the editable placeholder row after the last pair.
            dataGridView_PathObject.AllowUserToAddRows = false;
        }

        private void UpdateResult(List<CurvePathObject> PathList)
        {
            _DataSet = new DataSet();
            dataGridView_PathObject.ForeColor = Color.Black;
            DataTable dataTable = new DataTable("PathDataTable");
            dataTable.Columns.Add("Feature");
            dataTable.Columns.Add("Nr");
            dataTable.Columns.Add("Type");
            dataTable.Columns.Add("X");
            dataTable.Columns.Add("Y");
            dataTable.Columns.Add("Z");
            dataTable.Columns.Add("I");
            dataTable.Columns.Add("J");
            dataTable.Columns.Add("K");
            
            DataRow newRow;

            foreach (var p in PathList)
            {
                newRow = dataTable.NewRow();
                newRow["Feature"] = p.Name;
                newRow["Nr"] = p.Id;
                newRow["Type"] = p.Type;
                newRow["X"] = p.X;
                newRow["Y"] = p.Y;
                newRow["Z"] = p.Z;
                newRow["I"] = p.I;
                newRow["J"] = p.J;
                newRow["K"] = p.K;
                dataTable.Rows.Add(newRow);

                // not normal type, insert empty line
                if (p.Type != ExternalFile.ePathType.normal)
                {
                    newRow = dataTable.NewRow();
                    newRow["Feature"] = p.Name;
                    newRow["Nr"] = p.Id;
                    newRow["Type"] = "";
                    newRow["X"] = "";
                    newRow["Y"] = "";
                    newRow["Z"] = "";
                    newRow["I"] = "";
                    newRow["J"] = "";
                    newRow["K"] = "";

                    dataTable.Rows.Add(newRow);
                }
                // normal type, prepare for insert measured point line (need update later)
                else
                {
                    newRow = dataTable.NewRow();
                    newRow["Feature"] = p.Name;
                    newRow["Nr"] = p.Id;
                    newRow["Type"] = MEASURED;
                    dataTable.Rows.Add(newRow);
                }
            }


            _DataSet.Tables.Add(dataTable);
            dataGridView_PathObject.DataSource = _DataSet;
            dataGridView_PathObject.DataMember = "PathDataTable";
            dataGridView_PathObject.EnableHeadersVisualStyles = false;
            dataGridView_PathObject.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(217, 225, 242);
        }

        /// <summary>
        /// Sets the group box and comment titles from the localized string resources; the
        /// constructor calls it once.
        /// </summary>
        protected override void InitialResourceString()
        {
            this.gb_properties.Text = GlobalResource.StringRes.PCD_PATH_POINTS;
            this.commentControl1.CommentTitle = GlobalResource.StringRes.PCD_COMMENT;

        }

        /// <summary>
        /// Each time the window handle is created, sizes, positions and parents the form from the
        /// shared Global sub-form settings, so it opens inside the feature host window instead of
        /// as a separate window. The Style value is written as a fixed number.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams p = base.CreateParams;
                p.Style = 1140850688;
                p.Height = Global.SubFormHeight;
                p.Width = Global.SubFormWidth;
                p.X = Global.SubFormLocation.X;
                p.Y = Global.SubFormLocation.Y;
                p.Parent = Global.FeatureHandle;
                return p;
            }
        }

        /// <summary>
        /// Looks up the icon by the "CURVE3D" key in the shared logo image list.
        /// </summary>
        public override Image getIconImage()
        {
            return Global.LogoImageList.Images["CURVE3D"];
        }

        private void Curve3D_Load(object sender, EventArgs e)
        {
            // Base feature loading runs first; the file name box gets focus only afterwards.
            base.InitialFeatureLoad();
            tb_FileName.Focus();
        }

        public override void LogScreen()
        {
            // Logs the file name line before the base class writes its own log entries.
            LogFileOutput.MenuLogOut.Write("File Name:" + tb_FileName.PCDText);
            base.LogScreen();
        }

        /// <summary>
        /// Input is ready only when the common checks pass and MeasureFeature is true. The result
        /// is stored in m_bIsInputFieldsReady, and the message is shown only when bMsgRequired is
        /// set.
        /// </summary>
        public override bool ValidateInputs(bool bMsgRequired)
        {
            bool bOK = ValidateCommons();

            if (bOK)
            {
                if (!MeasureFeature)
                {
                    bOK = false;
                }
            }

            m_bIsInputFieldsReady = bOK;
            if (bMsgRequired) FireMsgtoUI(bOK, GlobalResource.StringRes.MSG_INPUT_VALUE_REQUIRED);

            return bOK;
        }

        public override bool CheckNominalAvailable()
        {
           // Nominal data counts as available when inputs validate; no message is shown for this
           // check.
           return ValidateInputs(false);
        }

        public override void ClearResults()
        {
        }

        public override void ClearAllInput()
        {
        }

        /// <summary>
        /// Enables or disables the shared controls and the group box that holds the path grid
        /// together.
        /// </summary>
        public override void EnableControls(bool bEnabled)
        {
            EnabledCommonControls(bEnabled);
            enableControl(gb_properties, bEnabled);
        }


        protected override void GenerateListOfPCDStarTextboxes()
        {
        }

        public override void ShowOption(bool bVisible)
        {
        }

        private void PCDText_TextChanged(object sender, EventArgs e)
        {
            Int32 nVal = Global.ConvertToInt(((TextBox)sender).Text);
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        private void IncludedAngle_TextChanged(object sender, EventArgs e)
        {
            Double dVal = Global.ConvertToDouble(((TextBox)sender).Text);
            if (NeedUpdateUI)
            {
                ValidateInputs(true);
            }
        }

        /// <summary>
        /// Column 1 is "Nr"; ScrolltoLine selects in this column, and UpdateMeasuredtoGridData
        /// writes to columns 3–5 (X, Y, Z) as offsets from it.
        /// </summary>
        private readonly int IdColumnIndex = 1;
        /// <summary>
        /// Returns the zero-based table index of the first row whose Feature and Nr equal the given
        /// strings, which is the point row because it comes before its companion. It returns -1
        /// when nothing is loaded or nothing matches. With the A/1, A/2 example, GetRow("A", "2")
        /// returns 2.
        /// </summary>
        private int GetRow(string groupFeatureName, string objectID)
        {
            int ret;

            if (_DataSet != null && _DataSet.Tables.Count > 0)
            {
                DataRowCollection rows = _DataSet.Tables[0].Rows;
                ret = -1;

                foreach (DataRow item in rows)
                {
                    // The counter starts at -1 and is raised before each comparison, so the first
                    // row is index 0.
                    ret++;
                    if (item["Feature"].Equals(groupFeatureName) && item["Nr"].Equals(objectID))
                    {
                        return ret;
                    }
                }
            }

            return -1;
        }

        private delegate void ScrolltoLineAction(string groupFeatureName, string objectID);
        /// <summary>
        /// Thread-safe like SetDataGridSourceFunction. It highlights a point and its companion row,
        /// and returns without change if the point is not found.
        /// </summary>
        public void ScrolltoLine(string groupFeatureName, string objectID)
        {
            if (dataGridView_PathObject.InvokeRequired)
            {
                var d = new ScrolltoLineAction(ScrolltoLine);
                dataGridView_PathObject.Invoke(d, new object[] { groupFeatureName, objectID});
            }
            else
            {
                var toLine = GetRow(groupFeatureName, objectID);
                if (toLine < 0)
                {
                    return;
                }
                if (toLine == 0)
                {
                    // At row 0 there are no earlier rows to clear, so it only selects the first
                    // pair.
                    dataGridView_PathObject.SelectCell(IdColumnIndex, 0, true);
                    dataGridView_PathObject.SelectCell(IdColumnIndex, 1, true);
                }
                else
                {
                    // Scrolls the point row to the top, passes false for the two rows before it
                    // (the previous point's pair), then passes true for this point's two rows.
                    dataGridView_PathObject.FirstDisplayedScrollingRowIndex = toLine;

                    dataGridView_PathObject.SelectCell(IdColumnIndex, toLine - 2, false);
                    dataGridView_PathObject.SelectCell(IdColumnIndex, toLine - 1, false);
                    dataGridView_PathObject.SelectCell(IdColumnIndex, toLine, true);
                    dataGridView_PathObject.SelectCell(IdColumnIndex, toLine + 1, true);
                }
            }
        }

        private delegate void UpdateMeasuredtoGridDataAction(string groupFeatureName, string objectID, double[] measuredPosition);
        /// <summary>
        /// Thread-safe like the other grid methods. It writes the first three values of
        /// measuredPosition, which must hold at least three elements, into X, Y and Z of the row
        /// after the point's row. Each value is formatted as a length by globalManager.
        /// </summary>
        public void UpdateMeasuredtoGridData(string groupFeatureName, string objectID, double[] measuredPosition)
        {
            if (dataGridView_PathObject.InvokeRequired)
            {
                var d = new UpdateMeasuredtoGridDataAction(UpdateMeasuredtoGridData);
                dataGridView_PathObject.Invoke(d, new object[] { groupFeatureName, objectID, measuredPosition });
            }
            else
            {
                // Adding 1 moves from the point row to its companion row. For A/2 in the example,
                // GetRow gives 2 and row 3 is updated.
                var row = GetRow(groupFeatureName, objectID) + 1;

                dataGridView_PathObject.Rows[row].Cells[IdColumnIndex + 2].Value = globalManager.FormatValue(measuredPosition[0], true, ConvertType.LENGTH).ToString();
                dataGridView_PathObject.Rows[row].Cells[IdColumnIndex + 3].Value = globalManager.FormatValue(measuredPosition[1], true, ConvertType.LENGTH).ToString();
                dataGridView_PathObject.Rows[row].Cells[IdColumnIndex + 4].Value = globalManager.FormatValue(measuredPosition[2], true, ConvertType.LENGTH).ToString();
            }
        }
   }

    /// <summary>
    /// Holds one curve path point as the grid shows it. All coordinates are strings and are copied
    /// into the table as given. Name and Id are the keys GetRow matches on.
    /// </summary>
    public class CurvePathObject
    {
        public string Name { get; set; }
        public string Id { get; set; }
        /// <summary>
        /// Only ePathType.normal gets a "Measured" companion row; any other type gets a blank one.
        /// </summary>
        public ExternalFile.ePathType Type { get; set; }

        public string X { get; set; }
        public string Y { get; set; }
        public string Z { get; set; }
        public string I { get; set; }
        public string J { get; set; }
        public string K { get; set; }

        /// <summary>
        /// Shown only in the companion row of normal-type points when the grid is built by
        /// SetDataGridData.
        /// </summary>
        public string MeasuredX { get; set; }
        public string MeasuredY { get; set; }
        public string MeasuredZ { get; set; }
        public string MeasuredI { get; set; }
        public string MeasuredJ { get; set; }
        public string MeasuredK { get; set; }

    }

}
