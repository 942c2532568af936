/*
 * Draws calibration reports for sphere, ring, rotary table and wrist head commands inside a
 * RichTextBox-derived control, and sends the same reports to a printer or to an RTF file. The
 * command comes from the constructor or SetCommand. OnPaint and the print page handler both call
 * PaintCurrentView, which picks a Draw method by command type. Each Draw method first runs a
 * one-time initializer, guarded by m_initialized, that copies measured data into shared fields. It
 * then lays out the plot, summary and tables from the current area on every paint. The export
 * methods start PrintingRTF on a pool thread, which rebuilds the report from those cached fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;

using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteCore.Commands.CalibrationCommand;
using NCLiteCore.MathRoutines;

using Utilities;
using static Utilities.NCGUtility;

using Utility.NC.Metrology;

using GlobalResource;

using Kinematics;

using RTF;

namespace NCLiteUI.Forms.CustomControl.ReportControl
{
    /// <summary>
    /// One instance serves one report. The four report kinds share m_initialized, m_points, m_min,
    /// m_max, m_maxError and m_errorMag. SetCommand does not reset m_initialized, so data cached at
    /// the first paint stays in use after a later SetCommand.
    /// </summary>
    public class CalReportView : RichTextBox
    {
        /// <summary>
        /// Report kinds recorded by ReportObject: wrist and probe.
        /// </summary>
        public enum eReportType : int
        {
            eWrist,
            eProbe
        }
        #region Win32API
        /// <summary>
        /// Sequential layout keeps the fields in declaration order so the struct matches the native
        /// layout that EM_FORMATRANGE reads. That layout is two device context handles, the render
        /// and page rectangles, and the character range to format.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct FORMATRANGE
        {
            public IntPtr hdc;
            public IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }
        /// <summary>
        /// Native rectangle with int edges, in the field order Win32 expects; FORMATRANGE uses it
        /// for both of its rectangles.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }
        /// <summary>
        /// Character range for EM_FORMATRANGE, given as the first and last character positions.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct CHARRANGE
        {
            public int cpMin;
            public int cpMax;
        }

        /// <summary>
        /// Platform call into the Windows spooler library that makes the named printer the default.
        /// </summary>
        [DllImport("Winspool.drv")]
        private static extern bool SetDefaultPrinter(string printerName);

        /// <summary>
        /// Raw Win32 SendMessage with pointer-sized wParam and lParam, the form needed to pass a
        /// FORMATRANGE pointer.
        /// </summary>
        [DllImport("USER32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        private const int WM_USER = 0x0400;
        /// <summary>
        /// EM_FORMATRANGE is defined as an offset from WM_USER, that is 0x0400 plus 57.
        /// </summary>
        private const int EM_FORMATRANGE = WM_USER + 57;
        #endregion

        /// <summary>
        /// Designer constructor. Outside design mode, UserPaint hands the drawing to OnPaint.
        /// ResizeRedraw repaints the whole control on every resize, which the report needs because
        /// all layout sizes come from the current area.
        /// </summary>
        public CalReportView()
        {
            
            if (!this.DesignMode)
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                initReportList();
            }
            
        }
        /// <summary>
        /// Write-only switch. When true, the sphere, ring, rotary table and wrist head drawings put
        /// the trial-version watermark at the top left before drawing the report.
        /// </summary>
        public bool SetDemo
        {
            set
            {
                m_isDemo = value;
            }
        }
        /// <summary>
        /// Path or name of the last export target, set by PrintToRTF or PrintToFile before the
        /// worker thread starts.
        /// </summary>
        public string SaveFileName { get { return m_saveFileName; } }

        /// <summary>
        /// Same setup as the parameterless constructor, but the command is stored first so the
        /// first paint can already draw it.
        /// </summary>
        public CalReportView(Command cmd)
        {
            if (!this.DesignMode)
            {
                SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                SetCommand(cmd);
                initReportList();
            }
        }

        /// <summary>
        /// The single print document for the control; Print attaches its handlers before printing
        /// and m_pdoc_EndPrint removes them.
        /// </summary>
        private PrintDocument m_pdoc = new PrintDocument();

        /// <summary>
        /// Renders the report into the page margin bounds through the same PaintCurrentView the
        /// screen uses, so the layout follows the printable area. Printing stops after this one
        /// page.
        /// </summary>
        private void m_pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            PaintCurrentView(e.Graphics, e.MarginBounds);
            e.HasMorePages = false;    // nothing more to print

        }
        private void m_pdoc_BeginPrint(object sender, PrintEventArgs e)
        {
        }
        /// <summary>
        /// Only stores the command. The derived data is built lazily on the next paint by the
        /// matching initializer.
        /// </summary>
        public void SetCommand(Command cmd)
        {
            Bugout.WriteFile(DebugLevels.Debug_Console, "<CalReportView> Current command type is {0}", cmd.Type);
            m_targetCmd = cmd;
        }

        /// <summary>
        /// Returns the area unchanged; OnPaint passes the client rectangle through it before
        /// drawing.
        /// </summary>
        Rectangle SetRectangle(Rectangle area)
        {
            return area;
        }

        /// <summary>
        /// The base RichTextBox paint runs first, and the report is then drawn over the whole
        /// client rectangle.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            if (this.DesignMode)
            {
                base.OnPaint(pe);
            }
            else
            {
                base.OnPaint(pe);
                Rectangle area = SetRectangle(this.ClientRectangle);
                PaintCurrentView(pe.Graphics, area);
            }
        }

        /// <summary>
        /// Common entry point for screen and print. A null command is only logged, and a command of
        /// any type other than the four calibration types draws nothing.
        /// </summary>
        private void PaintCurrentView(Graphics g, Rectangle area)
        {
            if (m_targetCmd == null)
            {
                Bugout.WriteFile(DebugLevels.Debug_Console, "<CalReportView> Current command type is NULL", false);
                return;
            }
            if (m_targetCmd.Type == CommandType.SPHERE_CALIBRATON)
            {
                DrawSphereCalResult(g, area);
            }
            else if (m_targetCmd.Type == CommandType.RING_CALIBRATON)
            {
                DrawRingCalResult(g, area);
            }
            else if (m_targetCmd.Type == CommandType.ROT_TABLE_CAL)
            {
                DrawRotTableCalResult(g, area);
            }
            else if (m_targetCmd.Type == CommandType.WRIST_HEAD_CAL)
            {
                DrawWristHeadCalResult(g, area);
            }
        }
        /// <summary>
        /// Draws with x as the right edge, using m_fmtRight. Only CommonInit sets that format's far
        /// alignment.
        /// </summary>
        void RightText(Graphics g, string s, Font f,
          float x, float y, Brush b)
        {
            g.DrawString(s, f, b, new PointF(x, y), m_fmtRight);
        }

        /// <summary>
        /// Draws centred on x using m_fmtCenter; like RightText, it relies on CommonInit having set
        /// the alignment.
        /// </summary>
        void CenterText(Graphics g, string s, Font f,
          float x, float y, Brush b)
        {
            g.DrawString(s, f, b, new PointF(x, y), m_fmtCenter);
        }
        /// <summary>
        /// Sets the alignments of the two shared StringFormat fields. Every initializer calls it
        /// before any text is placed with RightText or CenterText.
        /// </summary>
        private void CommonInit()
        {
            m_fmtRight.Alignment = StringAlignment.Far;
            m_fmtCenter.Alignment = StringAlignment.Center;
        }

        /// <summary>
        /// Writes four centred lines starting at rect.Top, one m_cs.Height apart: probe pocket,
        /// measured tip diameter, measured tip offset and form error. It uses the caller's m_myFont
        /// and m_cs, so those must be set first. The tip starts as GetTip(0.0, false); on machines
        /// with wrists it is replaced by the fully calibrated ring or sphere tip chosen by isRing.
        /// If the result is null, nothing is drawn.
        /// </summary>
        private void DrawTipInfo(Graphics g, bool isRing, Rectangle rect)
        {
            MachineManager mmg = Core.MachineManager;
            float xcenter = rect.Left + rect.Width / 2;
            float y = rect.Top;

            TipObject tobj = Core.TipManager.GetTip(0.0, false);
            if (mmg.NumWrists > 0)
            {
                TipManager tm = Core.TipManager;
                if (tm != null)
                    tobj = tm.GetSpecialTypeFullCalTip(isRing ? CalType.RING : CalType.SPHERE);
            }
            if (tobj == null)
                return;
            // The pocket number comes from the TipManager, not from the chosen tip object.
            string tipInfo = GlobalResource.StringRes.PCD_PROBE_POCKET + ": " + Core.TipManager.PocketNumber.ToString();
            CenterText(g, tipInfo, m_myFont, xcenter, y, m_blackBrush);

            y += m_cs.Height;
            tipInfo = GlobalResource.StringRes.PCD_TIP_DIAMETER + ": " + Core.GlobalManager.FormatValue(tobj.Diameter_Measured, false, ConvertType.UNIT_LENGTH);
            CenterText(g, tipInfo, m_myFont, xcenter, y, m_blackBrush);
            y += m_cs.Height;
            string xString = "";
            string yString = "";
            string zString = "";
            Core.GlobalManager.FormatPoint(tobj.Probe_Offset_Measured, false, ref xString, ref yString, ref zString);
            tipInfo = GlobalResource.StringRes.PCD_TIP_OFFSET + ": (" + xString + "," + yString + "," + zString + ")";
            CenterText(g, tipInfo, m_myFont, xcenter, y, m_blackBrush);

            y += m_cs.Height;

            tipInfo = GlobalResource.StringRes.FORM_Default + ": " + Core.GlobalManager.FormatValue(tobj.FormError, false, ConvertType.UNIT_LENGTH);
            CenterText(g, tipInfo, m_myFont, xcenter, y, m_blackBrush);

        }
        /// <summary>
        /// Lays out numErr deviations from m_errMap as a titled grid that fills rect, numbered from
        /// 1, with positive values in blue and the rest in gold. It replaces m_myFont and m_cs with
        /// a font sized to the grid, so anything the caller draws afterwards uses the table font.
        /// </summary>
        private void DrawErrorTable(Graphics g, Rectangle rect, int numErr)
        {
            int oldDecimalPlaces = Core.GlobalManager.DecimalPlaces;
            // times is the character budget per column: decimal places plus 6, plus one more when
            // indexes can reach three digits.
            int times = Core.GlobalManager.DecimalPlaces + 6;
            if (numErr > 99) times += 1;
            // One column per 40 entries, but at least two. Example: 36 entries give 0 columns,
            // raised to 2, and (36+1)/2 = 18 rows; 150 entries give 3 columns of 50 rows.
            int numCols = numErr / 40;
            if (numCols < 2) numCols = 2;
            int numRows = (numErr + numCols - 1) / numCols;
            // Font height divides rect among the rows plus 4 lines for margins and title, capped
            // at 12. Example: a 440 pixel high rect with 18 rows gives 440/22 = 20, which is
            // capped to 12.
            float height = (float)rect.Height / (float)(numRows + 4);
            if (height > 12)
                height = 12.0f;
            m_myFont = new Font(this.Font.FontFamily, height);
            // Measuring ten zeros and dividing the width by 10 gives an average digit width, the
            // unit for all horizontal spacing here.
            m_cs = g.MeasureString("0000000000", m_myFont);
            m_cs.Width = m_cs.Width / 10f;
            // If the columns (times characters each, plus two spare) don't fit across rect, one
            // column is removed and the rows and font are recomputed. This happens only once and
            // never below two columns. Example: 150 entries with times 10 need (3×10+2) = 32 digit
            // widths; a narrower rect drops the grid to 2 columns of 75 rows.
            if ((((float)numCols * (float)times + 2) * m_cs.Width) > (float)rect.Width && numCols > 2)
            {
                numCols--;
                numRows = (numErr + numCols - 1) / numCols;
                height = (float)rect.Height / (float)(numRows + 4);
                m_myFont = new Font(this.Font.FontFamily, height);
                m_cs = g.MeasureString("0000000000", m_myFont);
                m_cs.Width = m_cs.Width / 10f;
            }
            // The spare half column and two spare rows leave margins around the grid. Rows sit at
            // (r + 1.5) row heights, below the title, which sits at 0.25 row heights.
            float colWidth = (float)rect.Width / ((float)numCols + 0.5f);
            float rowHeight = (float)rect.Height / ((float)numRows + 2.0f);
            float x = (float)rect.Left + 0.25f * colWidth;
            float y = (float)rect.Top + 0.25f * rowHeight;
            // Skip line 1 for title, Center the title
            String title = GlobalResource.StringRes.POINT_DEVIATION_TABLE;
            CenterText(g, title, m_myFont, rect.Left + rect.Width / 2, y, m_blackBrush);

            // xOffset centres the block. The span from the first column's start to the end of the
            // last column's 10-digit field is (numCols−1)×colWidth plus 10 digits, and half the
            // leftover width goes on each side.
            float xOffset = ((float)rect.Width - ((float)numCols - 1.0f) * colWidth - 10.0f * m_cs.Width) * 0.5f;

            // Entries fill column by column, with r = i % numRows and c = i / numRows. Example
            // with 18 rows: entry i = 20 (label 21) lands in row 2 of column 1.
            for (int i = 0; i < numErr; i++)
            {
                int r = i % numRows;
                int c = i / numRows;
                float x1 = (float)rect.Left + xOffset + (float)c * colWidth;
                // The index is left-aligned at x1 and the value is right-aligned at x2, 10 digit
                // widths further right.
                float x2 = x1 + 10 * m_cs.Width;
                y = (float)rect.Top + ((float)r + 1.5f) * rowHeight;
                VectorError error = m_errMap[i];
                string s1 = (i + 1).ToString();
                string s2 = Core.GlobalManager.FormatValue(error.Error, false, ConvertType.UNIT_LENGTH);
                Brush br;
                if (error.Error > 0)
                    br = m_blueBrush;
                else
                    br = m_goldBrush;
                g.DrawString(s1, m_myFont, br, x1, y);
                RightText(g, s2, m_myFont, x2, y, br);
            }
            // The decimal places read on entry are written back on exit.
            Core.GlobalManager.DecimalPlaces = oldDecimalPlaces;
        }
        /// <summary>
        /// Appends the deviation table to the RTF builder as padded plain text. width is the
        /// printable share of the default page as a percentage, used here as a line length in
        /// characters. Example: paper 827 wide with margins of 100 on each side gives
        /// (827−200)×100/827 = 75. If reading the printer settings throws, fixed fallbacks are used
        /// and the exception is logged.
        /// </summary>
        void CreateRTFPointTable(RTFBuilder rb)
        {
            int width = 0, height = 0;
            try
            {
                PrintDialog pd = new PrintDialog();
                PageSettings ps = pd.PrinterSettings.DefaultPageSettings;
                width = (ps.PaperSize.Width - ps.Margins.Left - ps.Margins.Right) * 100 / ps.PaperSize.Width;
                height = (ps.PaperSize.Height - ps.Margins.Top - ps.Margins.Bottom) * 100 / ps.PaperSize.Height;
            }
            catch (Exception e)
            {
                width = 76;
                height = 82;
                Bugout.CreateException(e);
            }

            string title = GlobalResource.StringRes.POINT_DEVIATION_TABLE;
            // Left-padding to (width − length)/2 + length centres the title on a line of width
            // characters.
            AddTextLine(rb, title.PadLeft(((width - title.Length) / 2) + title.Length));
            rb.AppendLine(string.Empty);

            // maxlength is the longest formatted deviation, so every value can be right-aligned in
            // a field of the same size.
            int maxlength = 0;
            for (int k = 0; k < m_errMap.Length; k++)
            {
                VectorError ev = m_errMap[k];
                string errstring = Core.GlobalManager.FormatValue(ev.Error, false, ConvertType.UNIT_LENGTH);
                if (errstring.Length > maxlength) maxlength = errstring.Length;
            }

            // Each group holds the value field plus room for the index and spacing. Up to 100
            // entries add 2 characters; above that there are four groups and 3 are added; then 3
            // more are added in both cases. Example: 7-character values and 60 entries give 7+2+3
            // = 12.
            int rowwidth = maxlength;
            int groupcount = 2;
            if (m_errMap.Length > 100)
            {
                groupcount = 4;
                rowwidth += 3;
            }
            else
            {
                rowwidth += 2;
            }
            rowwidth += 3;

            // gap spreads the leftover line width between groups, dividing by 3 with four groups
            // and by 2 with two. Example: width 75, rowwidth 12 and two groups give (75−24)/2 =
            // 25.
            int gap = (width - rowwidth * groupcount) / (groupcount > 2 ? groupcount - 1 : groupcount);

            int row = m_errMap.Length / groupcount;

            if ((m_errMap.Length % groupcount > 0)) row++;
            for (int i = 0; i < row; i++)
            {
                for (int j = 0; j < groupcount; j++)
                {
                    int count = i + row * j + 1;
                    if (count > m_errMap.Length)
                    {
                        break;
                    }

                    VectorError v = m_errMap[i + row * j];

                    string errstring = Core.GlobalManager.FormatValue(v.Error, false, ConvertType.UNIT_LENGTH);
                    // Index and value together take rowwidth characters, because the value is
                    // padded to rowwidth minus the index length. In later groups the index is also
                    // padded by the gap so the groups stay aligned.
                    int countstrlgh = rowwidth - count.ToString().Length;
                    int gapstrlgh = gap + count.ToString().Length;
                    string rowstring = j > 0 ? String.Format(@"{0}{1}", count.ToString().PadLeft(gapstrlgh), errstring.PadLeft(countstrlgh))
                                           : String.Format(@"{0}{1}", count, errstring.PadLeft(countstrlgh));

                    // AddText colours the value blue for a positive deviation and gold otherwise,
                    // matching the on-screen table.
                    AddText(rb, rowstring, v.Error > 0);
                }

                // No line break follows the last line, so nothing trails the table.
                if (i < (row - 1))
                    rb.AppendLine();
            }

        }

        /// <summary>
        /// Sphere report. The first call copies the tip's error map, finds the largest absolute
        /// deviation and projects each probed direction onto the plot plane. Every call then lays
        /// out the plot, legend, tip info and table for the current area. It returns without
        /// drawing when the command is not a sphere calibration or has no tip.
        /// </summary>
        private void DrawSphereCalResult(Graphics g, Rectangle area)
        {
            if (m_targetCmd == null)
                return;
            CommandSphereCalibration sCmd = m_targetCmd as CommandSphereCalibration;
            if (sCmd == null) return;
            int i;
            if (!m_initialized)
            {
                // The first time through, do one time work here.
                CommonInit();
                // m_tipObj is kept because PrintToRTF, PrintToFile and PrintingRTF read its
                // calibration time and tip values, so a sphere or ring report must be painted
                // before it is exported.
                m_tipObj = sCmd.Tip;
                if (m_tipObj == null) return;
                m_errMap = m_tipObj.VectorMap.ErrorMap;
                m_maxError = 0;
                for (i = 0; i < m_errMap.Length; i++)
                {
                    VectorError ve = m_errMap[i];
                    if (Math.Abs(ve.Error) > m_maxError)
                        m_maxError = Math.Abs(ve.Error);
                }
                m_artifactRadius = m_tipObj.ArtifactRadius;
                // Marker scale that draws the largest deviation as 5% of the artifact radius.
                // Example: radius 12.5 and largest error 0.005 give 0.05×12.5/0.005 = 125, so that
                // error becomes a marker half-size of 0.625. If every error is below 0.0001, the
                // scale is 1.
                m_errorMag = (m_maxError < 0.0001) ? 1 : 0.05 * m_artifactRadius / m_maxError;
                m_points = new double[m_errMap.Length, 2];
                // Plot bounds are the artifact circle plus 5% on every side.
                m_min[0] = m_min[1] = -1.05 * m_artifactRadius;
                m_max[0] = m_max[1] = 1.05 * m_artifactRadius;
                for (i = 0; i < m_errMap.Length; i++)
                {
                    VectorError error = m_errMap[i];
                    m_points[i, 0] = error.I * m_artifactRadius;
                    m_points[i, 1] = error.J * m_artifactRadius;
                }
                m_initialized = true;
            }
            // Here's the rest of the stuff we modify with the resizing windows.

            if (m_errMap.Length > 100)
                m_myFont = new Font(this.Font.FontFamily, 10);
            else
                m_myFont = new Font(this.Font.FontFamily, 12);
            // More than 100 points use a 10-point font instead of 12. m_cs is then re-measured, so
            // every later offset scales with the font.
            m_cs = g.MeasureString("0000000000", m_myFont);
            m_cs.Width = m_cs.Width / 10;
            int rectSize;
            // Two layouts. Above 100 points the plot square is 80% of the area height, inset by
            // 1/20 of that size, leaving the bottom for tip info and the right side for a tall
            // table. Otherwise it is 96%, inset by 1/50. Example: height 500 gives a 400 square
            // inset by 20, or a 480 square inset by 9. The scale is set on a rectangle two text
            // lines shorter, then m_plotRect becomes the full square used to place the legend.
            if (m_errMap.Length > 100)
            {
                rectSize = area.Height;
                rectSize = 8 * rectSize / 10;
                m_plotRect = new Rectangle(area.Left + rectSize / 20, area.Top + rectSize / 20,
                    rectSize, (int)(rectSize - 2 * m_cs.Height));
                m_gMap.SetScale(m_plotRect, m_min, m_max);
                m_plotRect = new Rectangle(area.Left + rectSize / 20, area.Top + rectSize / 20,
                    rectSize, rectSize);
            }
            else
            {
                rectSize = area.Height;
                rectSize = 96 * rectSize / 100;
                m_plotRect = new Rectangle(area.Left + rectSize / 50, area.Top + rectSize / 50,
                    rectSize, (int)(rectSize - 2 * m_cs.Height));
                m_gMap.SetScale(m_plotRect, m_min, m_max);
                m_plotRect = new Rectangle(area.Left + rectSize / 50, area.Top + rectSize / 50,
                    rectSize, rectSize);
            }
            Point p1 = new Point();
            Point p2 = new Point(); ;

            // p1 and p2 are the corners of the square bounding the artifact circle at ±radius; the
            // circle drawn from them is the zero-deviation reference.
            m_gMap.Convert(-m_artifactRadius, m_artifactRadius, ref p1);
            m_gMap.Convert(m_artifactRadius, -m_artifactRadius, ref p2);
            if (m_isDemo)
            {
                Font demoFont = new Font(this.Font.FontFamily, 20, FontStyle.Italic);
                g.DrawString(
                    string.Format(GlobalResource.StringRes.MSG_USE_TRIAL_VERSION_REPORT, OEMBehavior.ProductName()),
                    demoFont, m_demoBrush, 5, 5);
            }

            // The whole area is framed in black after the watermark.
            g.DrawRectangle(m_blackPen, area);
            Rectangle r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
            g.DrawEllipse(m_blackPen, r);

            // Each point gets a circle of half-size |m_errorMag × error|, never less than 2% of
            // the radius so that tiny errors stay visible. Positive errors are filled blue; zero
            // and negative errors are gold outlines.
            for (i = 0; i < m_errMap.Length; i++)
            {
                VectorError error = m_errMap[i];
                double magError = Math.Abs(m_errorMag * error.Error);
                if (magError < 0.02 * m_artifactRadius)
                    magError = 0.02 * m_artifactRadius;
                m_gMap.Convert(m_points[i, 0] - magError, m_points[i, 1] - magError, ref p1);
                m_gMap.Convert(m_points[i, 0] + magError, m_points[i, 1] + magError, ref p2);
                r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
                if (error.Error > 0)
                    g.FillEllipse(m_blueBrush, r);
                else
                    g.DrawEllipse(m_goldPen, r);
            }

            // Plot a legend for the errors in the lower left corner.  First is positive error.
            int x = m_plotRect.Left + (int)(3.0 * m_cs.Width);
            // The legend's x is 3 digit widths in from the plot edge, or at the edge itself in the
            // large layout; it starts two lines above the plot bottom.
            if (m_errMap.Length > 100) x = m_plotRect.Left;
            int y = m_plotRect.Bottom - 2 * (int)m_cs.Height;
            // The legend swatch is one digit width square, nudged down 0.2 line so it sits beside
            // its text.
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.FillEllipse(this.m_blueBrush, r);
            String s = GlobalResource.StringRes.PCD_POSITIVE_DEV; ;
            g.DrawString(s, m_myFont, m_blueBrush, x + (int)m_cs.Width, y);
            // This is the negative error on the next line (Y + m_cs.Height)
            y += (int)m_cs.Height;
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.DrawEllipse(this.m_goldPen, r);
            s = GlobalResource.StringRes.PCD_NEGATIVE_DEV;
            g.DrawString(s, m_myFont, m_goldBrush, x + (int)m_cs.Width, y);
            // Tip info is drawn before the table because DrawErrorTable replaces m_myFont and
            // m_cs. In the large layout the tip info goes under the plot and the table fills the
            // full-height strip to the right; otherwise a 6-line tip block sits at the top right
            // with the table below it.
            if (m_errMap.Length > 100)
            {
                Rectangle rp = new Rectangle(m_plotRect.Left, m_plotRect.Bottom, m_plotRect.Width, area.Bottom - m_plotRect.Bottom);
                DrawTipInfo(g, false, rp);
                Rectangle re = new Rectangle(m_plotRect.Right, area.Top, area.Width - m_plotRect.Width, area.Height);
                DrawErrorTable(g, re, m_errMap.Length);
            }
            else
            {
                Rectangle rt = new Rectangle(m_plotRect.Right, area.Top, area.Width - m_plotRect.Width, (int)(6 * m_cs.Height));
                DrawTipInfo(g, false, rt);
                Rectangle re = new Rectangle(m_plotRect.Right, (int)(area.Top + 6.0 * m_cs.Height), area.Width - m_plotRect.Width, area.Height - (int)(6 * m_cs.Height));
                DrawErrorTable(g, re, m_errMap.Length);
            }
        }
        /// <summary>
        /// One-time setup like the first branch of DrawSphereCalResult, except that the tip comes
        /// from the TipManager at the given angle and m_tipObj is left unchanged. A null tip
        /// returns before anything is set.
        /// </summary>
        private void initSphereCal(TipManager probeObj, double tipAngle)
        {
            TipObject tobj = probeObj.GetTip(tipAngle, false);
            if (tobj == null)
                return;

            if (!m_initialized)
            {
                // The first time through, do one time work here.
                CommonInit();
                m_errMap = tobj.VectorMap.ErrorMap;
                m_maxError = 0;
                for (int i = 0; i < m_errMap.Length; i++)
                {
                    VectorError ve = m_errMap[i];
                    if (Math.Abs(ve.Error) > m_maxError)
                        m_maxError = Math.Abs(ve.Error);
                }
                m_artifactRadius = tobj.ArtifactRadius;
                m_errorMag = (m_maxError < 0.0001) ? 1 : 0.05 * m_artifactRadius / m_maxError;
                m_points = new double[m_errMap.Length, 2];
                m_min[0] = m_min[1] = -1.05 * m_artifactRadius;
                m_max[0] = m_max[1] = 1.05 * m_artifactRadius;
                for (int i = 0; i < m_errMap.Length; i++)
                {
                    VectorError error = m_errMap[i];
                    m_points[i, 0] = error.I * m_artifactRadius;
                    m_points[i, 1] = error.J * m_artifactRadius;
                }
                m_initialized = true;
            }
        }
        /// <summary>
        /// Same plot layout as DrawSphereCalResult for a tip chosen by angle, but without the trial
        /// watermark. It calls initSphereCal first, so m_errMap and the scale fields come from that
        /// tip on the first call and stay cached afterwards.
        /// </summary>
        private void DrawSphereCal(TipManager probeObj, double tipAngle, Graphics g, Rectangle area)
        {
            initSphereCal(probeObj, tipAngle);
            // Here's the rest of the stuff we modify with the resizing windows.

            if (m_errMap.Length > 100)
                m_myFont = new Font(this.Font.FontFamily, 10);
            else
                m_myFont = new Font(this.Font.FontFamily, 12);
            m_cs = g.MeasureString("0000000000", m_myFont);
            m_cs.Width = m_cs.Width / 10;
            int rectSize;

            if (m_errMap.Length > 100)
            {
                rectSize = area.Height;
                rectSize = 8 * rectSize / 10;
                m_plotRect = new Rectangle(area.Left + rectSize / 20, area.Top + rectSize / 20,
                    rectSize, (int)(rectSize - 2 * m_cs.Height));
                m_gMap.SetScale(m_plotRect, m_min, m_max);
                m_plotRect = new Rectangle(area.Left + rectSize / 20, area.Top + rectSize / 20,
                    rectSize, rectSize);
            }
            else
            {
                rectSize = area.Height;
                rectSize = 96 * rectSize / 100;
                m_plotRect = new Rectangle(area.Left + rectSize / 50, area.Top + rectSize / 50,
                    rectSize, (int)(rectSize - 2 * m_cs.Height));
                m_gMap.SetScale(m_plotRect, m_min, m_max);
                m_plotRect = new Rectangle(area.Left + rectSize / 50, area.Top + rectSize / 50,
                    rectSize, rectSize);
            }
            Point p1 = new Point();
            Point p2 = new Point();
            m_gMap.Convert(-m_artifactRadius, m_artifactRadius, ref p1);
            m_gMap.Convert(m_artifactRadius, -m_artifactRadius, ref p2);
            g.DrawRectangle(m_blackPen, area);
            Rectangle r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
            g.DrawEllipse(m_blackPen, r);

            for (int i = 0; i < m_errMap.Length; i++)
            {
                VectorError error = m_errMap[i];
                double magError = Math.Abs(m_errorMag * error.Error);
                if (magError < 0.02 * m_artifactRadius)
                    magError = 0.02 * m_artifactRadius;
                m_gMap.Convert(m_points[i, 0] - magError, m_points[i, 1] - magError, ref p1);
                m_gMap.Convert(m_points[i, 0] + magError, m_points[i, 1] + magError, ref p2);
                r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
                if (error.Error > 0)
                    g.FillEllipse(m_blueBrush, r);
                else
                    g.DrawEllipse(m_goldPen, r);
            }

            // Plot a legend for the errors in the lower left corner.  First is positive error.
            int x = m_plotRect.Left + (int)(3.0 * m_cs.Width);
            if (m_errMap.Length > 100) x = m_plotRect.Left;
            int y = m_plotRect.Bottom - 2 * (int)m_cs.Height;
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.FillEllipse(this.m_blueBrush, r);
            String s = GlobalResource.StringRes.PCD_POSITIVE_DEV; ;
            g.DrawString(s, m_myFont, m_blueBrush, x + (int)m_cs.Width, y);
            // This is the negative error on the next line (Y + m_cs.Height)
            y += (int)m_cs.Height;
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.DrawEllipse(this.m_goldPen, r);
            s = GlobalResource.StringRes.PCD_NEGATIVE_DEV;
            g.DrawString(s, m_myFont, m_goldBrush, x + (int)m_cs.Width, y);

            if (m_errMap.Length > 100)
            {
                Rectangle rp = new Rectangle(m_plotRect.Left, m_plotRect.Bottom, m_plotRect.Width, area.Bottom - m_plotRect.Bottom);
                DrawTipInfo(g, false, rp);
                Rectangle re = new Rectangle(m_plotRect.Right, area.Top, area.Width - m_plotRect.Width, area.Height);
                DrawErrorTable(g, re, m_errMap.Length);
            }
            else
            {
                Rectangle rt = new Rectangle(m_plotRect.Right, area.Top, area.Width - m_plotRect.Width, (int)(6 * m_cs.Height));
                DrawTipInfo(g, false, rt);
                Rectangle re = new Rectangle(m_plotRect.Right, (int)(area.Top + 6.0 * m_cs.Height), area.Width - m_plotRect.Width, area.Height - (int)(6 * m_cs.Height));
                DrawErrorTable(g, re, m_errMap.Length);
            }
        }

        /// <summary>
        /// Ring report. The first call builds each profile point by moving the nominal circle point
        /// radially by the magnified error, and takes the plot bounds from those points. Each paint
        /// draws the nominal circle, error whiskers, index labels and the closed profile, then tip
        /// info and table. The last entry of the error map is left out of the scan, the points and
        /// the table.
        /// </summary>
        private void DrawRingCalResult(Graphics g, Rectangle area)
        {
            if (m_targetCmd == null)
                return;
            CommandRingCalibration rCmd = m_targetCmd as CommandRingCalibration;
            if (rCmd == null) return;
            int i;

            if (!m_initialized)
            {
                // The first time through, do one time work here.
                CommonInit();
                m_tipObj = rCmd.Tip;
                if (m_tipObj == null) return;
                m_errMap = m_tipObj.VectorMap.ErrorMap;
                m_maxError = 0;
                for (i = 0; i < (m_errMap.Length - 1); i++)
                {
                    VectorError ve = m_errMap[i];
                    if (Math.Abs(ve.Error) > m_maxError)
                        m_maxError = Math.Abs(ve.Error);
                }
                m_artifactRadius = m_tipObj.ArtifactRadius;
                // Ring errors are magnified so that the largest is 30% of the radius, compared
                // with 5% for spheres. Example: radius 25 and largest error 0.01 give 0.3×25/0.01
                // = 750, so an error of 0.01 moves its point 7.5 outward.
                m_errorMag = (m_maxError < 0.0001) ? 1 : 0.3 * m_artifactRadius / m_maxError;
                m_points = new double[m_errMap.Length - 1, 2];
                m_min[0] = m_min[1] = -m_artifactRadius;
                m_max[0] = m_max[1] = m_artifactRadius;

                for (i = 0; i < (m_errMap.Length - 1); i++)
                {
                    VectorError error = m_errMap[i];
                    m_points[i, 0] = -error.I * (m_artifactRadius + m_errorMag * error.Error);
                    m_points[i, 1] = -error.J * (m_artifactRadius + m_errorMag * error.Error);
                    // The i == 0 tests replace the ±radius starting bounds with the first point,
                    // so the bounds end up as the extremes of the profile points only.
                    if ((i == 0) || (m_points[i, 0] < m_min[0])) m_min[0] = m_points[i, 0];
                    if ((i == 0) || (m_points[i, 1] < m_min[1])) m_min[1] = m_points[i, 1];
                    if ((i == 0) || (m_points[i, 0] > m_max[0])) m_max[0] = m_points[i, 0];
                    if ((i == 0) || (m_points[i, 1] > m_max[1])) m_max[1] = m_points[i, 1];
                }
                m_initialized = true;
            }
            // Here's the rest of the stuff we modify with the resizing windows.
            if (m_isDemo)
            {
                Font demoFont = new Font(this.Font.FontFamily, 20, FontStyle.Italic);
                g.DrawString(
                    string.Format(GlobalResource.StringRes.MSG_USE_TRIAL_VERSION_REPORT, OEMBehavior.ProductName()),
                    demoFont, m_demoBrush, 5, 5);
            }

            int rectSize;

            // Square plot of 96% of the area height, inset by 1/50 of that size; unlike the sphere
            // layout, the scale uses the full square.
            rectSize = area.Height;
            rectSize = 96 * rectSize / 100;
            m_plotRect = new Rectangle(area.Left + rectSize / 50, area.Top + rectSize / 50,
                rectSize, rectSize);
            m_gMap.SetScale(m_plotRect, m_min, m_max);
            Point p1 = new Point();
            Point p2 = new Point();
            Point p3 = new Point();
            Point p4 = new Point();

            m_gMap.Convert(-m_artifactRadius, m_artifactRadius, ref p1);
            m_gMap.Convert(m_artifactRadius, -m_artifactRadius, ref p2);
            g.DrawRectangle(m_blackPen, area);
            Rectangle r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
            g.DrawEllipse(m_blackPen, r);

            // The font and m_cs are set after the circle is drawn because only the labels, tip
            // info and table need them.
            m_myFont = new Font(this.Font.FontFamily, 12);
            m_cs = g.MeasureString("0000000000", m_myFont);
            m_cs.Width = m_cs.Width / 10;

            for (i = 0; i < (m_errMap.Length - 1); i++)
            {
                VectorError error = m_errMap[i];
                // p1 is the nominal circle point and p2 the profile point; the line between them
                // is blue for a positive error and gold otherwise.
                m_gMap.Convert(-error.I * m_artifactRadius, -error.J * m_artifactRadius, ref p1);
                m_gMap.Convert(m_points[i, 0], m_points[i, 1], ref p2);
                if (error.Error > 0)
                {
                    // The label goes at 93% of the radius for positive errors and at 107% for the
                    // rest, on the side opposite the error line, so it does not sit on the
                    // whisker.
                    m_gMap.Convert(0.93 * -error.I * m_artifactRadius, 0.93 * -error.J * m_artifactRadius, ref p3);
                    g.DrawLine(m_bluePen, p1, p2);
                }
                else
                {
                    m_gMap.Convert(1.07 * -error.I * m_artifactRadius, 1.07 * -error.J * m_artifactRadius, ref p3);
                    g.DrawLine(m_goldPen, p1, p2);
                }
                int index = (i + 1);
                String s = index.ToString();
                // Two-digit labels shift left by a full digit width and one-digit labels by half,
                // centring the number on p3.
                if (index > 9)
                    g.DrawString(s, m_myFont, m_blackBrush, p3.X - m_cs.Width, p3.Y - 0.5f * m_cs.Height);
                else
                    g.DrawString(s, m_myFont, m_blackBrush, p3.X - 0.5f * m_cs.Width, p3.Y - 0.5f * m_cs.Height);
                // p4 holds the previous profile point, so each step draws a gray segment from it.
                // The segment from the last point back to the first is drawn after the loop.
                if (i > 0)
                {
                    g.DrawLine(m_outlinePen, p2, p4);
                }
                p4.X = p2.X;
                p4.Y = p2.Y;
            }
            // Closes the profile. This reads m_points[0, …], so the error map must hold at least
            // two entries.
            m_gMap.Convert(m_points[0, 0], m_points[0, 1], ref p2);
            g.DrawLine(m_outlinePen, p2, p4);
            Rectangle rt = new Rectangle(m_plotRect.Right, area.Top, area.Width - m_plotRect.Width, (int)(6 * m_cs.Height));
            DrawTipInfo(g, true, rt);
            Rectangle re = new Rectangle(m_plotRect.Right, (int)(area.Top + 6.0 * m_cs.Height), area.Width - m_plotRect.Width, area.Height - (int)(6 * m_cs.Height));
            // The table gets one entry fewer than the map, matching the points drawn.
            DrawErrorTable(g, re, m_errMap.Length - 1);
        }
        /// <summary>
        /// Rotary table report. The summary panel takes 50 digit widths at the top right, and the
        /// 5-column deviation table sits at the bottom right with (angles + 3) lines for title,
        /// headings, rows and range. The plot takes the remaining width at full height. If
        /// initialization fails (wrong command, fewer than 3 angles or axis out of range), nothing
        /// is drawn.
        /// </summary>
        private void DrawRotTableCalResult(Graphics g, Rectangle area)
        {
            if (!m_initialized)
                InitializeRotabReport();
            if (!m_initialized) return;
            // Here's the rest of the stuff we modify with the resizing windows.

            m_myFont = new Font(this.Font.FontFamily, 10);
            m_cs = g.MeasureString("0000000000", m_myFont);
            m_cs.Width = m_cs.Width / 10;
            if (m_isDemo)
            {
                Font demoFont = new Font(this.Font.FontFamily, 20, FontStyle.Italic);
                g.DrawString(
                    string.Format(GlobalResource.StringRes.MSG_USE_TRIAL_VERSION_REPORT, OEMBehavior.ProductName()),
                    demoFont, m_demoBrush, 5, 5);
            }
            g.DrawRectangle(m_blackPen, area);
            int sumWidth = (int)(50f * m_cs.Width);
            int xPlotShift = area.Right - sumWidth;
            m_plotRect = new Rectangle(area.Left, area.Top,
                area.Width - sumWidth, area.Height);

            int height = (int)((m_numAngles + 3f) * m_cs.Height);
            Rectangle r = new Rectangle(xPlotShift, area.Bottom - height,
                sumWidth, height);
            DrawRTDeviationTable(g, r);

            // The summary has 8 lines, plus a ninth when the distance to the other table axis was
            // found.
            int numLines = 8;
            if (m_distToOtherTable > 0.0)
                numLines++;
            height = (int)(numLines * m_cs.Height);
            r = new Rectangle(xPlotShift, area.Top, sumWidth, height);
            DrawRTSummary(g, r);

            DrawRTPlot(g, m_plotRect);
        }

        /// <summary>
        /// Wrist head report. The font and digit width come from the area width, so that 130 digit
        /// widths span it exactly. The 13-column deviation table fills the bottom at full width,
        /// and the 70-digit-wide summary sits at the top right. The plot takes the space to its
        /// left, above the summary height.
        /// </summary>
        private void DrawWristHeadCalResult(Graphics g, Rectangle area)
        {
            if (!m_initialized)
                InitializeWristHeadReport();
            if (!m_initialized) return;
            // Here's the rest of the stuff we modify with the resizing windows.
            float numOfUnit = 13.0f;
            // Example: an area 1300 wide gives a font of 0.99 × 1300/130 = 9.87 and a digit width
            // of 10, so 13 columns of 10 digits fill exactly 1300.
            float fontSizeMultiplier = (area.Width) / (10.0f * numOfUnit);

            m_myFont = new Font(this.Font.FontFamily, (float)(0.99f * fontSizeMultiplier));
            m_cs = g.MeasureString("0000000000", m_myFont);
            m_cs.Width = m_cs.Width / 10;

            //redefine m_cs.Width, since it depend on width value
            m_cs.Width = area.Width / 130f;

            if (m_isDemo)
            {
                Font demoFont = new Font(this.Font.FontFamily, 20, FontStyle.Italic);
                g.DrawString(
                    string.Format(GlobalResource.StringRes.MSG_USE_TRIAL_VERSION_REPORT, OEMBehavior.ProductName()),
                    demoFont, m_demoBrush, 5, 5);
            }
            g.DrawRectangle(m_blackPen, area);
            int sumWidth = area.Width / 2;
            sumWidth = (int)(10f * numOfUnit * m_cs.Width);
            int height = (int)((m_numAngles + 3f) * m_cs.Height);
            
            Rectangle r = new Rectangle(area.Left, area.Bottom - height,
                area.Width, height);
            DrawWHDeviationTable(g, r);

            // Ten summary lines: time, axis, centre title, centre, shift, offsets, axis title,
            // normal, angles and tool length.
            int numLines = 10;
            sumWidth = (int)(70f * m_cs.Width);
            height = (int)(numLines * m_cs.Height);
            r = new Rectangle(area.Right - sumWidth, area.Top, sumWidth, height);
            DrawWHSummary(g, r);

            m_plotRect = new Rectangle(area.Left, area.Top,
               area.Width - sumWidth, area.Height - height);
            DrawWHPlot(g, m_plotRect);
        }

        /// <summary>
        /// Dot product of row i1 of a three-column array with a 3-vector.
        /// </summary>
        private double dot(int i1, double[,] arr, double[] vec)
        {
            return arr[i1, 0] * vec[0] + arr[i1, 1] * vec[1] + arr[i1, 2] * vec[2];
        }

        /// <summary>
        /// Draws a line from p1 to p2 and a filled triangular head at p2. The head points along
        /// (vi, −vj), with J flipped because screen y grows downward, and it is reversed if it
        /// disagrees with the screen direction from p1 to p2. Equal points return before anything
        /// is drawn. Example: headSize 15 puts the head's base 15 pixels back from the tip, with
        /// its corners 5 pixels to either side.
        /// </summary>
        private void DrawVector(Graphics g, Pen pen, Brush brush, Point p1, Point p2,
                                 double vi, double vj, int headSize)
        {
            if (p1.Equals(p2))
                return;
            g.DrawLine(pen, p1, p2);
            double[] n1 = new double[2];
            n1[0] = p2.X - p1.X;
            n1[1] = p2.Y - p1.Y;
            double[] n2 = new double[2];
            n2[0] = vi;
            n2[1] = -vj;
            NCMath.normalize(2, ref n2);
            if (NCMath.dot(2, n1, n2) < 0)
                NCMath.dscale(2, -1, ref n2);
            double[] n3 = new double[2];
            // n3 is n2 turned a quarter turn, giving the direction across the head.
            n3[0] = n2[1];
            n3[1] = -n2[0];
            Point p3 = new Point((int)(p2.X - n2[0] * headSize), (int)(p2.Y - n2[1] * headSize));
            Point[] head = new Point[3];
            head[0] = p2;
            head[1] = new Point((int)(p3.X - n3[0] * headSize / 3.0), (int)(p3.Y - n3[1] * headSize / 3.0));
            head[2] = new Point((int)(p3.X + n3[0] * headSize / 3.0), (int)(p3.Y + n3[1] * headSize / 3.0));
            g.FillPolygon(brush, head);
        }

        /// <summary>
        /// Reads the rotary table command once. Each sphereData row gives the table angle in column
        /// 0, the measured sphere centre in columns 1 to 3, and form in column 5. The centres are
        /// moved into a table frame, and the method derives radial, tangential and axial
        /// deviations, nominal circle points, deviation vectors, ranges and plot bounds. It returns
        /// without setting m_initialized for a non-rotary command, fewer than 3 angles, or an axis
        /// index outside 0 to 2.
        /// </summary>
        private void InitializeRotabReport()
        {
            if (m_targetCmd == null)
                return;
            CommandRotTableCalibration rCmd = m_targetCmd as CommandRotTableCalibration;
            if (rCmd == null) return;
            CommonInit();
            double[,] sphereData = rCmd.m_sphereData;
            m_numAngles = sphereData.GetUpperBound(0) + 1;
            if (m_numAngles < 3) return;
            // The axis ID minus 6 gives the rotation axis index, and the other two indices follow
            // cyclically. Example: m_third 2 gives major 0 and minor 1; 0 gives 1 and 2; 1 gives 2
            // and 0.
            m_third = (int)(rCmd.AxisID) - 6;
            if (m_third < 0 || m_third > 2) return;
            m_major = (m_third + 1) % 3;
            m_minor = (m_third + 2) % 3;
            m_angles = new double[m_numAngles];
            m_forms = new double[m_numAngles];
            m_radialDev = new double[m_numAngles];
            m_tangentialDev = new double[m_numAngles];
            m_axialDev = new double[m_numAngles];
            m_points = new double[m_numAngles, 3];
            m_nomPoints = new double[m_numAngles, 3];
            m_devVectors = new double[m_numAngles, 3];
            m_tableCenter = rCmd.m_circleCenter;
            m_tableNormal = rCmd.m_planeNormal;
            m_isClockwise = rCmd.IsClockwise;
            m_circleRadius = rCmd.ActualRadius;
            // Account for any translation between nominal position and measured center of the table
            m_shift[m_major] = m_tableCenter[m_major] - rCmd.NominalMeasurePoint[m_major];
            m_shift[m_minor] = m_tableCenter[m_minor] - rCmd.NominalMeasurePoint[m_minor];
            // The shift along the rotation axis is zero, so only the in-plane offset is shown and
            // drives the shift arrow.
            m_shift[m_third] = 0.0;
            // The bounds start at the circle; the loop widens them to hold the nominal points with
            // their markers.
            m_min[0] = m_min[1] = -m_circleRadius;
            m_max[0] = m_max[1] = m_circleRadius;

            // Direction from the table center to the first sphere
            double[] firstDir = new double[3];
            double[] firstSphere = new double[3];
            firstSphere[0] = sphereData[0, 1];
            firstSphere[1] = sphereData[0, 2];
            firstSphere[2] = sphereData[0, 3];
            NCMath.vminus(3, m_tableCenter, firstSphere, ref firstDir);
            NCMath.normalize(3, ref firstDir);
            // firstAngle is the in-plane angle of firstDir measured from the major axis toward the
            // minor; nominal points and deviation vectors are rotated by it.
            double firstAngle = NCMath.DAtan2(firstDir[m_minor], firstDir[m_major]);

            // Table frame: U toward the first sphere, W along the table normal
            m_xform = new Transform();
            double[] uAxis = new double[3];
            double[] vAxis = new double[3];
            double[] wAxis = new double[3];
            // W is the measured table normal and U is firstDir projected onto the table plane. V =
            // W × U completes a frame centred on the table.
            m_tableNormal.CopyTo(wAxis, 0);
            NCMath.VectorProjectPlane(wAxis, firstDir, ref uAxis);
            NCMath.normalize(3, ref uAxis);
            NCMath.cross(wAxis, uAxis, ref vAxis);
            NCMath.normalize(3, ref vAxis);
            m_xform.Set(m_tableCenter, uAxis, vAxis, wAxis);
            // The first sphere's recorded table angle becomes the clock angle that offsets every
            // nominal angle.
            m_clockAngle = sphereData[0, 0];

            double[] point = new double[3];
            double radialMin = 0.0;
            double radialMax = 0.0;
            double tangentialMin = 0.0;
            double tangentialMax = 0.0;
            double axialMin = 0.0;
            double axialMax = 0.0;
            // Marker size follows the angular step between the first two spheres: 0.6667 × the
            // tangent of half the step, capped at 0.3. For example, a half-step tangent of 0.6
            // gives 0.4, which is capped to 0.3.
            double smallAngle = Math.Abs(sphereData[1, 0] - sphereData[0, 0]);
            m_smallRadius = 0.6667 * NCMath.DTan(0.5 * smallAngle);
            if (m_smallRadius > 0.3) m_smallRadius = 0.3;
            // Tangential deviation is multiplied by −1 for clockwise tables, the same condition
            // that negates the nominal angle.
            double tangentialSign = m_isClockwise ? -1 : 1;
            double axialSum = 0.0;
            for (int i = 0; i < m_numAngles; i++)
            {
                double[] local = new double[3];
                m_angles[i] = sphereData[i, 0];
                point[0] = sphereData[i, 1];
                point[1] = sphereData[i, 2];
                point[2] = sphereData[i, 3];
                // local is the sphere centre in the table frame; its in-plane length minus the
                // fitted radius is the radial deviation.
                m_xform.aaforw(true, point, ref local);
                // Radial deviation
                m_radialDev[i] = NCMath.Length(2, local) - m_circleRadius;
                if (i == 0 || m_radialDev[i] < radialMin)
                    radialMin = m_radialDev[i];
                if (i == 0 || m_radialDev[i] > radialMax)
                    radialMax = m_radialDev[i];
                m_points[i, 0] = local[0];
                m_points[i, 1] = local[1];
                m_points[i, 2] = local[2];
                // Form
                m_forms[i] = sphereData[i, 5];
                // Tangential deviation
                double nomAngle = m_angles[i];
                // The nominal angle is the recorded angle, negated for clockwise tables, plus the
                // clock angle. It and the measured in-plane angle go through the same mapping
                // before subtraction. Example: clockwise, recorded 90 and clock angle 10 give −80;
                // a measured −79.5 differs by 0.5, which becomes −0.5 after the sign.
                if (m_isClockwise) nomAngle *= -1.0;
                nomAngle += m_clockAngle;
                double mappedNom = NCMath.MapAngleMinus180To180(nomAngle);
                double mappedActual = NCMath.MapAngleMinus180To180(NCMath.DAtan2(local[1], local[0]));
                m_tangentialDev[i] = (mappedActual - mappedNom) * tangentialSign;
                if (i == 0 || m_tangentialDev[i] < tangentialMin)
                    tangentialMin = m_tangentialDev[i];
                if (i == 0 || m_tangentialDev[i] > tangentialMax)
                    tangentialMax = m_tangentialDev[i];
                // Nominal circle point
                double c = NCMath.DCos(nomAngle + firstAngle);
                double s = NCMath.DSin(nomAngle + firstAngle);
                // The bounds must hold the marker circles, so each nominal point is pushed outward
                // by twice m_smallRadius. Example: m_smallRadius 0.3 extends the bounds to 1.6
                // times the radius in that direction.
                double minX = (1 + 2.0 * m_smallRadius) * c * m_circleRadius;
                double minY = (1 + 2.0 * m_smallRadius) * s * m_circleRadius;
                if (minX > m_max[0])
                    m_max[0] = minX;
                if (minX < m_min[0])
                    m_min[0] = minX;
                if (minY > m_max[1])
                    m_max[1] = minY;
                if (minY < m_min[1])
                    m_min[1] = minY;
                m_nomPoints[i, 0] = m_circleRadius * c;
                m_nomPoints[i, 1] = m_circleRadius * s;
                m_nomPoints[i, 2] = 0;
                // Deviation vectors
                double[] rotated = new double[3];
                // The local point is rotated by firstAngle into the frame of the nominal points
                // before subtraction, so each vector is measured position minus nominal position.
                NCMath.RotateVector2D(2, local, firstAngle, ref rotated);
                m_devVectors[i, 0] = rotated[0] - m_nomPoints[i, 0];
                m_devVectors[i, 1] = rotated[1] - m_nomPoints[i, 1];
                m_devVectors[i, 2] = rotated[2] - m_nomPoints[i, 2];
                // Axial deviation
                m_axialDev[i] = m_points[i, 2];
                axialSum += m_axialDev[i];
                if (i == 0 || m_axialDev[i] < axialMin)
                    axialMin = m_axialDev[i];
                if (i == 0 || m_axialDev[i] > axialMax)
                    axialMax = m_axialDev[i];
            }
            // Axial deviations are relative to their mean
            if (m_numAngles > 0)
            {
                double axialMean = axialSum / m_numAngles;
                for (int i = 0; i < m_numAngles; i++)
                {
                    // Subtracting the mean leaves the range unchanged, while axialMin, axialMax
                    // and m_maxError keep their values from before it.
                    m_axialDev[i] -= axialMean;
                }
            }
            m_radialRange = radialMax - radialMin;
            m_tangentialRange = tangentialMax - tangentialMin;
            m_axialRange = axialMax - axialMin;
            // m_maxError is the largest absolute value among the radial, tangential and axial
            // extremes; DrawRTPlot divides by it to size the deviation vectors.
            m_maxError = Math.Abs(radialMax);
            if (Math.Abs(radialMin) > m_maxError)
                m_maxError = Math.Abs(radialMin);
            if (Math.Abs(tangentialMax) > m_maxError)
                m_maxError = Math.Abs(tangentialMax);
            if (Math.Abs(tangentialMin) > m_maxError)
                m_maxError = Math.Abs(tangentialMin);
            if (Math.Abs(axialMax) > m_maxError)
                m_maxError = Math.Abs(axialMax);
            if (Math.Abs(axialMin) > m_maxError)
                m_maxError = Math.Abs(axialMin);

            KinematicsModel km = Core.MachineManager.GetActiveModel();
            // A cast of −1 serves as the starting value for the other axis, which
            // GetOtherTableAxis fills by reference.
            MachineAxesEnum otherAxis = unchecked((MachineAxesEnum)(-1));
            // The distance is found only when the kinematics model supplies a second table axis
            // with a pivot and a direction. It is the separation of the closest points between the
            // measured table axis line and that axis line. Otherwise m_distToOtherTable keeps −1
            // and the summary omits the line.
            if (km.GetOtherTableAxis(rCmd.AxisID, ref otherAxis))
            {
                double[] ptOnOtherAxis = new double[3];
                double[] vecOfOtherAxis = new double[3];
                if (km.GetRotaryAxisPivotXYZ(otherAxis, ref ptOnOtherAxis))
                {
                    if (km.GettRotaryAxisVector(otherAxis, ref vecOfOtherAxis))
                    {
                        double[] iclosest = new double[3];
                        double[] aclosest = new double[3];
                        NCMath.LineLineIntersect3D(m_tableCenter, m_tableNormal, ptOnOtherAxis, vecOfOtherAxis, ref iclosest, ref aclosest);
                        m_distToOtherTable = NCMath.Distance(iclosest, aclosest); // The closest between these two
                    }
                }
            }
            m_initialized = true;
        }
        /// <summary>
        /// Draws the title, a heading row, one row per angle and a range row. Columns are 10 digit
        /// widths wide and laid out from the right edge, so xVert[k] is the right edge of column k
        /// and values are right-aligned on it. Deviations are gold when negative and blue
        /// otherwise; angle and form stay black.
        /// </summary>
        private void DrawRTDeviationTable(Graphics g, Rectangle rect)
        {
            float yHead = rect.Top;
            int oldDecimalPlaces = Core.GlobalManager.DecimalPlaces;
            g.DrawRectangle(m_blackPen, rect);
            float[] xVert = new float[5];
            float colWidth = 10 * m_cs.Width;
            xVert[4] = rect.Right;
            xVert[3] = xVert[4] - colWidth;
            xVert[2] = xVert[3] - colWidth;
            xVert[1] = xVert[2] - colWidth;
            xVert[0] = xVert[1] - colWidth;
            // Vertical rules start one line down, so the title row spans the whole table.
            g.DrawLine(m_blackPen, xVert[0], yHead + m_cs.Height, xVert[0], rect.Bottom);
            g.DrawLine(m_blackPen, xVert[1], yHead + m_cs.Height, xVert[1], rect.Bottom);
            g.DrawLine(m_blackPen, xVert[2], yHead + m_cs.Height, xVert[2], rect.Bottom);
            g.DrawLine(m_blackPen, xVert[3], yHead + m_cs.Height, xVert[3], rect.Bottom);
            CenterText(g, GlobalResource.StringRes.PCD_SPHERE_DEVIATION_TABLE, m_myFont,
                xVert[0] + (1.5f) * colWidth + 2 * m_cs.Width, yHead, m_blackBrush);
            yHead += m_cs.Height;
            // Horizontal rules run from the right edge to xVert[0] minus one column, the left edge
            // of the angle column. 5 columns × 10 digits = 50 digits, the panel width the caller
            // reserves.
            g.DrawLine(m_blackPen, (float)rect.Right, yHead, xVert[0] - colWidth, yHead);
            StringFormat rightString = new StringFormat(StringFormatFlags.NoClip);
            rightString.Alignment = StringAlignment.Far;
            RightText(g, GlobalResource.StringRes.PCD_ANGLE, m_myFont, xVert[0], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.FORM_Default, m_myFont, xVert[1], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_RADIAL, m_myFont, xVert[2], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_TANGENT, m_myFont, xVert[3], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_AXIAL, m_myFont, xVert[4], yHead, m_blackBrush);
            yHead += m_cs.Height;
            string sValue = "";
            for (int i = 0; i < m_numAngles; i++)
            {
                g.DrawLine(m_blackPen, (float)rect.Right, yHead, xVert[0] - colWidth, yHead);
                // Angle
                sValue = Core.GlobalManager.FormatAngleValue(m_angles[i], true);
                RightText(g, sValue, m_myFont, xVert[0], yHead, m_blackBrush);
                // Form
                sValue = Core.GlobalManager.FormatValue(m_forms[i], false, ConvertType.UNIT_LENGTH);
                RightText(g, sValue, m_myFont, xVert[1], yHead, m_blackBrush);
                // Radial
                sValue = Core.GlobalManager.FormatValue(m_radialDev[i], false, ConvertType.UNIT_LENGTH);
                RightText(g, sValue, m_myFont, xVert[2], yHead,
                    ((m_radialDev[i] < 0) ? m_goldBrush : m_blueBrush));
                // Tangential
                sValue = Core.GlobalManager.FormatAngleValue(m_tangentialDev[i], false);
                RightText(g, sValue, m_myFont, xVert[3], yHead,
                    ((m_tangentialDev[i] < 0) ? m_goldBrush : m_blueBrush));
                // Axial
                sValue = Core.GlobalManager.FormatValue(m_axialDev[i], false, ConvertType.UNIT_LENGTH);
                RightText(g, sValue, m_myFont, xVert[4], yHead,
                    ((m_axialDev[i] < 0) ? m_goldBrush : m_blueBrush));
                yHead += m_cs.Height;
            }
            g.DrawLine(m_blackPen, (float)rect.Right, yHead, xVert[0] - colWidth, yHead);
            // Range
            RightText(g, GlobalResource.StringRes.PCD_RANGE, m_myFont, xVert[0], yHead, m_blackBrush);
            sValue = Core.GlobalManager.FormatValue(m_radialRange, false, ConvertType.UNIT_LENGTH);
            RightText(g, sValue, m_myFont, xVert[2], yHead, m_blackBrush);
            sValue = Core.GlobalManager.FormatAngleValue(m_tangentialRange, false);
            RightText(g, sValue, m_myFont, xVert[3], yHead, m_blackBrush);
            sValue = Core.GlobalManager.FormatValue(m_axialRange, false, ConvertType.UNIT_LENGTH);
            RightText(g, sValue, m_myFont, xVert[4], yHead, m_blackBrush);
            Core.GlobalManager.DecimalPlaces = oldDecimalPlaces;

        }

        /// <summary>
        /// Summary panel of eight lines plus the optional axis distance, matching numLines in
        /// DrawRotTableCalResult. The lines are time; axis, spindle and unit; centre title; centre
        /// XYZ; in-plane shift; axis title; normal IJK; and two tilt angles, with rules between
        /// sections. It casts the command without a null check and is reached only after
        /// InitializeRotabReport succeeded.
        /// </summary>
        private void DrawRTSummary(Graphics g, Rectangle rect)
        {
            CommandRotTableCalibration rCmd = m_targetCmd as CommandRotTableCalibration;
            int oldDecimalPlaces = Core.GlobalManager.DecimalPlaces;

            g.DrawRectangle(m_blackPen, rect);
            float x = rect.Left;
            float y = rect.Top;
            string s = GlobalResource.StringRes.PCD_STRING_MEASUREMENT_TIME + ": ";
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            RightText(g, rCmd.CalibrateTime.ToString(), m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            s = GlobalResource.StringRes.PCD_AXIS_ID + ": " + rCmd.AxisID.ToString();
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            s = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_SPINDLE_TYPE, Core.GlobalManager.GetCurrentSpindleString());
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            s = string.Format(GlobalResource.StringRes.PCD_REPORT_UNIT_INFO, Core.GlobalManager.MeasurementUnit);
            RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            s = GlobalResource.StringRes.PCD_ROTATION_CENTER;
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            y += m_cs.Height;
            s = "X = " + Core.GlobalManager.FormatValue(m_tableCenter[0], false, ConvertType.UNIT_LENGTH);
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            s = "Y = " + Core.GlobalManager.FormatValue(m_tableCenter[1], false, ConvertType.UNIT_LENGTH);
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            s = "Z = " + Core.GlobalManager.FormatValue(m_tableCenter[2], false, ConvertType.UNIT_LENGTH);
            RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            // Only two shift components are shown, chosen by the table axis; other axis IDs show
            // no shift line.
            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE:
                    s = "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    s = "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    s = "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
            }
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            s = GlobalResource.StringRes.PCD_ROTATION_AXIS;
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            y += m_cs.Height;
            // Normal components are formatted with "F6", six decimals, regardless of the length
            // unit settings.
            s = GlobalResource.StringRes.PCD_REPORT_I + " = " + Core.GlobalManager.FormatString(m_tableNormal[0], "F6", false);
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            s = GlobalResource.StringRes.PCD_REPORT_J + " = " + Core.GlobalManager.FormatString(m_tableNormal[1], "F6", false);
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            s = GlobalResource.StringRes.PCD_REPORT_K + " = " + Core.GlobalManager.FormatString(m_tableNormal[2], "F6", false);
            RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            double[] vec = new double[3];
            // For each table axis, AngleBetween2D gives two angles between the normal and the axis
            // unit vector, using different index arguments. Each angle is negated when a
            // particular normal component is negative, so the tilt is signed.
            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE: // X-Table is orthogonal to either Y or Z
                    vec[0] = 1;
                    vec[1] = 0;
                    vec[2] = 0;
                    double angle = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle, false, ConvertType.UNIT_ANGLE);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    angle = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle, false, ConvertType.UNIT_ANGLE);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    vec[0] = 0;
                    vec[1] = 1;
                    vec[2] = 0;
                    double angle1 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle1 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle1, false, ConvertType.UNIT_ANGLE);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    angle1 = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle1 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle1, false, ConvertType.UNIT_ANGLE);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    vec[0] = 0;
                    vec[1] = 0;
                    vec[2] = 1;
                    double angle2 = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle2 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle2, false, ConvertType.UNIT_ANGLE);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    angle2 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle2 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle2, false, ConvertType.UNIT_ANGLE);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
            }
            if (m_distToOtherTable > 0.0)
            {
                y += m_cs.Height;
                g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);
                s = string.Format(GlobalResource.StringRes.PCD_AXIS_AXIS_DISTANCE, 
                    Core.GlobalManager.FormatValue(m_distToOtherTable, false,
                        ConvertType.UNIT_LENGTH));
                g.DrawString(s, m_myFont, m_blackBrush, x, y);
            }
            Core.GlobalManager.DecimalPlaces = oldDecimalPlaces;
        }
        /// <summary>
        /// Plots the rotary table in its plane: the nominal circle, small axis arrows at the centre
        /// labelled with the two in-plane axes, and an optional blue arrow for the direction of the
        /// centre shift. For each angle it draws a white marker circle at the nominal point and a
        /// coloured dot at the magnified deviation, joined by a line. Two text lines are reserved
        /// at the bottom for the legend. It reads two angles, which the initializer's minimum of
        /// three guarantees.
        /// </summary>
        private void DrawRTPlot(Graphics g, Rectangle rect)
        {

            // Leave 2 lines worth of space at bottom
            rect = new Rectangle(rect.Left, rect.Top, rect.Width,
                rect.Height - (int)(2 * m_cs.Height));
            m_gMap.SetScale(rect, m_min, m_max);
            // The marker radius fraction is 0.25 × the tangent of the first angular step, capped
            // at 0.3.
            double radiusFrac = 0.25 * NCMath.DTan(Math.Abs(m_angles[1] - m_angles[0]));
            if (radiusFrac > 0.3) radiusFrac = 0.3;
            Point p1 = new Point();
            Point p2 = new Point();
            m_gMap.Convert(-m_circleRadius, m_circleRadius, ref p1);
            m_gMap.Convert(m_circleRadius, -m_circleRadius, ref p2);
            // Deviation magnification: the largest error spans radiusFrac of the circle radius,
            // and the result is then halved. Example: radiusFrac 0.3, radius 100 and largest error
            // 0.02 give 0.3×100/0.02 = 1500, halved to 750, so a 0.02 error is drawn 15 long.
            m_errorMag = (m_maxError < 0.0001) ? 1 : radiusFrac * m_circleRadius / m_maxError;
            m_errorMag *= 0.5; // Scale table deviation vectors
            Rectangle r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
            g.DrawEllipse(m_blackPen, r);
            // Draw the preferred sense of the table.  
            int headSize = rect.Width / 30;
            // Arrow heads scale with the plot: one thirtieth of its width, but at least 15 pixels.
            if (headSize < 15) headSize = 15;
            String sXY = "X";
            String sYZ = "Y";
            // Labels follow the cyclic axis order set during initialization: rotation axis 0 shows
            // Y and Z, 1 shows Z and X, and anything else shows X and Y.
            switch (m_third)
            {
                case 0:
                    sXY = "Y";
                    sYZ = "Z";
                    break;
                case 1:
                    sXY = "Z";
                    sYZ = "X";
                    break;
            }
            Point c = new Point();
            m_gMap.Convert(0, 0, ref c, false);
            // Axis arrows are one tenth of the plot width long and point right and up from the
            // centre.
            Point end = new Point((c.X + rect.Width / 10), c.Y);
            DrawVector(g, m_blackPen, m_blackBrush, c, end, 1, 0, 3 * headSize / 2);
            g.DrawString(sXY, m_myFont, m_blackBrush, (float)(end.X + m_cs.Width / 2), (float)(end.Y - m_cs.Height / 2));
            end.X = c.X;
            end.Y = c.Y - rect.Width / 10;
            DrawVector(g, m_blackPen, m_blackBrush, c, end, 0, 1, 3 * headSize / 2);
            g.DrawString(sYZ, m_myFont, m_blackBrush, (float)(end.X - m_cs.Width / 2), (float)(end.Y - 3 * m_cs.Height / 2));
            double shift = NCMath.Length(3, m_shift);
            // The shift arrow shows direction only. It is normalised and drawn at a fixed 30% of
            // the radius, and it is skipped when the shift is below 0.000001.
            if (shift > 0.000001)
            {
                double[] tmp = new double[2];
                tmp[0] = m_shift[m_major];
                tmp[1] = m_shift[m_minor];
                NCMath.normalize(2, ref tmp);
                double iShift = tmp[0] * 0.3 * m_circleRadius;
                double jShift = tmp[1] * 0.3 * m_circleRadius;
                m_gMap.Convert(iShift, jShift, ref end, true);
                DrawVector(g, m_bluePen, m_blueBrush, c, end, tmp[0], tmp[1], headSize);
            }

            for (int i = 0; i < m_numAngles; i++)
            {
                double[] point = new double[3];
                point[0] = m_nomPoints[i, 0];
                point[1] = m_nomPoints[i, 1];
                point[2] = m_nomPoints[i, 2];
                m_gMap.Convert(point[0] - radiusFrac * m_circleRadius,
                    point[1] + radiusFrac * m_circleRadius, ref p1, true);
                m_gMap.Convert(point[0] + radiusFrac * m_circleRadius,
                    point[1] - radiusFrac * m_circleRadius, ref p2, true);
                r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
                g.FillEllipse(m_whiteBrush, r);
                g.DrawEllipse(m_blackPen, r);
                // The dot centre is the nominal point plus the magnified deviation vector. Its
                // size shows the axial deviation, with a minimum of 5% of the marker radius.
                double eX = point[0] + m_devVectors[i, 0] * m_errorMag;
                double eY = point[1] + m_devVectors[i, 1] * m_errorMag;
                double magError = Math.Abs(m_errorMag * m_axialDev[i]);
                if (Math.Abs(magError) < 0.05 * radiusFrac * m_circleRadius)
                    magError = 0.05 * radiusFrac * m_circleRadius;
                m_gMap.Convert(eX - magError, eY + magError, ref p1, true);
                m_gMap.Convert(eX + magError, eY - magError, ref p2, true);
                r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
                m_gMap.Convert(eX, eY, ref p1, true);
                m_gMap.Convert(point, ref p2, true);
                // Positive axial deviation is a filled blue dot; zero and negative are gold
                // outlines.
                if (m_axialDev[i] > 0)
                {
                    g.FillEllipse(m_blueBrush, r);
                }
                else
                {
                    g.DrawEllipse(m_goldPen, r);
                }
                g.DrawLine(m_blackPen, p1, p2);
            }
            // Plot a legend for the errors in the lower left corner.  First is positive error.
            int x = rect.Left + (int)(3.0 * m_cs.Width);
            // The legend sits in the two lines reserved below the scaled area.
            int y = rect.Bottom;
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.FillEllipse(this.m_blueBrush, r);
            String s = GlobalResource.StringRes.PCD_POSITIVE_AXIAL_DEV;
            g.DrawString(s, m_myFont, m_blueBrush, x + (int)m_cs.Width, y);
            // This is the negative error on the next line (Y + m_cs.Height)
            y += (int)m_cs.Height;
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.DrawEllipse(this.m_goldPen, r);
            s = GlobalResource.StringRes.PCD_NEGATIVE_AXIAL_DEV;
            g.DrawString(s, m_myFont, m_blueBrush, x + (int)m_cs.Width, y);
        }

        /// <summary>
        /// Writes the rotary table report into the builder as grid rows: first the summary rows,
        /// then three blank paragraphs and the deviation table. Row width is the printable
        /// percentage from the default page settings, with fixed fallbacks (and a logged exception)
        /// if reading them throws. Row height is the measured text height of the RTF font scaled by
        /// 0.7 and by 14.4.
        /// </summary>
        private void CreateRTFRotaryTable(RTFBuilder rb)
        {
            int width;
            int height;
            try
            {
                PrintDialog pd = new PrintDialog();
                PageSettings ps = pd.PrinterSettings.DefaultPageSettings;
                width = (ps.PaperSize.Width - ps.Margins.Left - ps.Margins.Right) * 100 / ps.PaperSize.Width;
                height = (ps.PaperSize.Height - ps.Margins.Top - ps.Margins.Bottom) * 100 / ps.PaperSize.Height;
            }
            catch (Exception e)
            {
                width = 76;
                height = 82;
                Bugout.CreateException(e);
            }

            Font font = new Font(_font.ToString(), _fontSize, FontStyle.Regular);
            int rowheight = (int)((TextRenderer.MeasureText("00000000", font).Height * 0.7) * 14.4);

            // The command is cast without a null check; PrintingRTF calls this method only for
            // ROT_TABLE_CAL.
            CommandRotTableCalibration rCmd = m_targetCmd as CommandRotTableCalibration;
            String TablePocket = GlobalResource.StringRes.PCD_STRING_MEASUREMENT_TIME + ": " + rCmd.CalibrateTime.ToString();
            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] { TablePocket });
            



            TablePocket = GlobalResource.StringRes.PCD_AXIS_ID + ": " + rCmd.AxisID.ToString();



            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                GlobalResource.StringRes.PCD_AXIS_ID + ": " + rCmd.AxisID.ToString(),
                string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_SPINDLE_TYPE ,
                Core.GlobalManager.GetCurrentSpindleString()),
                string.Format(GlobalResource.StringRes.PCD_REPORT_UNIT_INFO, Core.GlobalManager.MeasurementUnit)
            });


            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleCenter, new string[] { GlobalResource.StringRes.PCD_ROTATION_CENTER });
            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                "X = " + Core.GlobalManager.FormatValue(m_tableCenter[0], false, ConvertType.UNIT_LENGTH),
                "Y = " + Core.GlobalManager.FormatValue(m_tableCenter[1], false, ConvertType.UNIT_LENGTH),
                "Z = " + Core.GlobalManager.FormatValue(m_tableCenter[2], false, ConvertType.UNIT_LENGTH)
            });

            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE:
                    AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH),
                        "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH)
                    });
                    break;
                // For the Y table the export lists Z before X, while the on-screen summary lists X
                // first.
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH),
                        "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH)
                    });
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH),
                        "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH)
                    });
                    break;
            }
            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleCenter, new string[] { GlobalResource.StringRes.PCD_ROTATION_AXIS });
            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                GlobalResource.StringRes.PCD_REPORT_I + " = " + Core.GlobalManager.FormatString(m_tableNormal[0], "F6", false),
                GlobalResource.StringRes.PCD_REPORT_J + " = " + Core.GlobalManager.FormatString(m_tableNormal[1], "F6", false),
                GlobalResource.StringRes.PCD_REPORT_K + " = " + Core.GlobalManager.FormatString(m_tableNormal[2], "F6", false)
            });
            double[] vec = new double[3];
            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE: // X-Table is orthogonal to either Y or Z
                    vec[0] = 1;
                    vec[1] = 0;
                    vec[2] = 0;
                    double angle = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle *= -1;
                    double angle2 = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle2 *= -1;
                    AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle, false, ConvertType.UNIT_ANGLE),
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle2, false, ConvertType.UNIT_ANGLE)
                    });
                    break;
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    vec[0] = 0;
                    vec[1] = 1;
                    vec[2] = 0;
                    double angle1 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle1 *= -1;
                    double angle3 = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle3 *= -1;
                    AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle1, false, ConvertType.UNIT_ANGLE),
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle3, false, ConvertType.UNIT_ANGLE)
                    });
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    vec[0] = 0;
                    vec[1] = 0;
                    vec[2] = 1;
                    double angle2_1 = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle2_1 *= -1;
                    double angle4 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle4 *= -1;
                    AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle2_1, false, ConvertType.UNIT_ANGLE),
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle4, false, ConvertType.UNIT_ANGLE)
                    });
                    break;
            }
            if (m_distToOtherTable > 0.0)
            {
                AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                    string.Format(GlobalResource.StringRes.PCD_AXIS_AXIS_DISTANCE, Core.GlobalManager.FormatValue(m_distToOtherTable, false, ConvertType.UNIT_LENGTH))
                });
            }
            // Reset before the blank paragraphs ends the grid, so the deviation table starts as a
            // separate block.
            rb.Reset();
            rb.AppendPara();
            rb.AppendPara();
            rb.AppendPara();
            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleCenter, new string[] { GlobalResource.StringRes.PCD_SPHERE_DEVIATION_TABLE });
            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] { GlobalResource.StringRes.PCD_ANGLE,
                GlobalResource.StringRes.FORM_Default,
                GlobalResource.StringRes.PCD_RADIAL,
                GlobalResource.StringRes.PCD_TANGENT,
                GlobalResource.StringRes.PCD_AXIAL });
            for (int i = 0; i < m_numAngles; i++)
            {
                AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] {
                    Core.GlobalManager.FormatAngleValue(m_angles[i],true),
                    Core.GlobalManager.FormatValue(m_forms[i], false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatValue(m_radialDev[i], false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatAngleValue(m_tangentialDev[i], false),
                    Core.GlobalManager.FormatValue(m_axialDev[i], false, ConvertType.UNIT_LENGTH)
                });

            }
            // The empty second cell keeps the range values under the radial, tangential and axial
            // headings.
            AddGridRow(rb, width, rowheight, RTFAlignment.MiddleLeft, new string[] { GlobalResource.StringRes.PCD_RANGE, string.Empty, Core.GlobalManager.FormatValue(m_radialRange, false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatAngleValue(m_tangentialRange, false),
                    Core.GlobalManager.FormatValue(m_axialRange, false, ConvertType.UNIT_LENGTH)});
            rb.Reset();
        }


        /// <summary>
        /// Appends one table row with one cell per text, resetting the builder first so each row
        /// stands alone. Cells split the row width evenly, and the last cell takes the remainder of
        /// the integer division. Example: width 76 and 3 texts give cells of 25, 25 and 26. Each
        /// cell gets the report font and size before its text.
        /// </summary>
        void AddGridRow(RTFBuilder rb, int nRowWidth, int nRowHeight, RTFAlignment align, params string[] txtparams)
        {
            int nColumn = txtparams.Length;
            rb.Reset();
            Padding padding = new Padding(50);
            RTFRowDefinition rowdef = new RTFRowDefinition(nRowWidth, RTFAlignment.MiddleLeft, RTFBorderSide.All, 1, Color.Gray, padding);
            rowdef.RowHeight = nRowHeight;
            RTFCellDefinition[] cellDef = new RTFCellDefinition[nColumn];
            int callwidth = nRowWidth / nColumn;
            for (int i = 0; i < nColumn; i++)
            {
                if (i < nColumn - 1)
                    cellDef[i] = new RTFCellDefinition(callwidth, align, RTFBorderSide.All, 1, Color.Gray, Padding.Empty);
                else
                    cellDef[i] = new RTFCellDefinition(nRowWidth - (callwidth * (nColumn - 1)), align, RTFBorderSide.All, 1, Color.Gray, Padding.Empty);
            }
            int k = 0;
            // EnumerateCells yields one builder per cell definition, so k walks the texts in the
            // same order.
            foreach (RTFBuilderbase rbb in rb.EnumerateCells(rowdef, cellDef))
            {
                rbb.FontStyle(FontStyle.Regular);
                rbb.Font(_font).FontSize(_fontSize);
                rbb.Append(txtparams[k++]);
            }
        }

        /// <summary>
        /// Reads the wrist head command once and needs at least 3 wrist angles and a valid axis
        /// index. Unlike the rotary initializer, the radial, tangential, axial, length and form
        /// values come ready-made from each angle's cal data; only the measured offsets are
        /// transformed into the plot frame. It also records per-angle offsets, point counts, date
        /// and time strings, and the ranges.
        /// </summary>
        private void InitializeWristHeadReport()
        {
            if (m_targetCmd == null)
                return;
            CommandWristHeadCalibration cr = m_targetCmd as CommandWristHeadCalibration;
            if (cr == null) return;
            CommonInit();
            m_numAngles = cr.WristAngleList.Count;
            if (m_numAngles < 3) return;
            m_points = new double[m_numAngles, 3];
            m_nomPoints = new double[m_numAngles, 3];
            m_devVectors = new double[m_numAngles, 3];
            m_tableCenter = cr.ActualMeasurePoint;
            m_tableNormal = cr.ActualNormal;
            // m_isClockwise holds the opposite of IsRotInClockWise for this axis; both the nominal
            // angle and the plot rotation use the stored value.
            m_isClockwise = !Core.MachineManager.IsRotInClockWise(cr.AxisID);
            m_circleRadius = cr.ActualRadius;
            m_min[0] = m_min[1] = -m_circleRadius;
            m_max[0] = m_max[1] = m_circleRadius;
            m_third = (int)(cr.AxisID) - 6;
            // An out-of-range axis returns after several fields are already set but before the
            // shift and transform, leaving m_initialized false.
            if (m_third < 0 || m_third > 2) return;
            m_major = (m_third + 1) % 3;
            m_minor = (m_third + 2) % 3;
            // Here the shift is the sphere tool centre minus the measured centre, whereas the
            // rotary initializer subtracts the nominal point from the measured centre.
            m_shift[m_major] = cr.SphereToolCenter[m_major] - m_tableCenter[m_major];
            m_shift[m_minor] = cr.SphereToolCenter[m_minor] - m_tableCenter[m_minor];
            m_shift[m_third] = 0.0;
            // ComputeTheOffsetsWith0_90Angles fills the fixed three-element array that the summary
            // and the export show.
            cr.ComputeTheOffsetsWith0_90Angles().CopyTo(m_wristOffsets, 0);

            double[] axisNormal = new double[3];
            // The axis normal is −1 along the major axis; m_xform is built from the measured
            // normal and this vector.
            axisNormal[m_major] = -1.0;
            axisNormal[m_minor] = 0.0;
            axisNormal[m_third] = 0.0;

            m_xform = new Transform();
            double[] pvec = new double[3];
            m_xform.NewMat(m_tableNormal, pvec, 2);
            m_xform.BuildMat(axisNormal, 2);
            // Clock angle for first angle
            m_clockAngle = NCMath.DAtan2(axisNormal[1], axisNormal[0]) + cr.m_calData[0].TipAngle;
            // Marker size uses the step between the first two entries of m_calData, with the same
            // formula and 0.3 cap as the rotary table.
            double smallAngle = Math.Abs(cr.m_calData[1].TipAngle - cr.m_calData[0].TipAngle);
            m_smallRadius = 0.6667 * NCMath.DTan(0.5 * smallAngle);
            if (m_smallRadius > 0.3) m_smallRadius = 0.3;
            m_angles = new double[m_numAngles];
            m_forms = new double[m_numAngles];
            m_radialDev = new double[m_numAngles];
            m_tangentialDev = new double[m_numAngles];
            m_axialDev = new double[m_numAngles];
            m_lengths = new double[m_numAngles];
            m_offsets = new double[m_numAngles][];
            m_type = new string[m_numAngles];
            m_numPoints = new int[m_numAngles];
            m_date = new string[m_numAngles];
            m_time = new string[m_numAngles];
            double[] point = new double[3];
            double radialMin = 0.0;
            double radialMax = 0.0;
            double tangentialMin = 0.0;
            double tangentialMax = 0.0;
            double axialMin = 0.0;
            double axialMax = 0.0;
            double lengthMin = 0.0;
            double lengthMax = 0.0;
            for (int i = 0; i < m_numAngles; i++)
            {
                // Cal data is looked up by each angle in WristAngleList, so m_angles follows that
                // list's order.
                CommandWristHeadCalibration.TipCalData cal = cr.GetTipCalData(cr.WristAngleList[i]);
                double[] devInMachine = new double[3];
                m_angles[i] = cal.TipAngle;
                // Raw data, used in computing deviation vectors
                cal.MeasuredOffset.CopyTo(point, 0);
                m_xform.aaforw(true, point, ref devInMachine);
                m_points[i, 0] = devInMachine[0];
                m_points[i, 1] = devInMachine[1];
                m_points[i, 2] = devInMachine[2];
                // Nominal circle point
                double ang = m_angles[i];
                // The nominal angle is negated when m_isClockwise is false; the nominal points lie
                // on the circle of the fitted radius.
                if (!m_isClockwise) ang *= -1.0;
                double c = NCMath.DCos(ang);
                double s = NCMath.DSin(ang);
                double minX = (1 + 2.0 * m_smallRadius) * c * m_circleRadius;
                double minY = (1 + 2.0 * m_smallRadius) * s * m_circleRadius;
                if (minX > m_max[0])
                    m_max[0] = minX;
                if (minX < m_min[0])
                    m_min[0] = minX;
                if (minY > m_max[1])
                    m_max[1] = minY;
                if (minY < m_min[1])
                    m_min[1] = minY;

                m_nomPoints[i, 0] = m_circleRadius * c;
                m_nomPoints[i, 1] = m_circleRadius * s;
                m_nomPoints[i, 2] = 0;
                // Deviation vectors
                m_devVectors[i, 0] = m_points[i, 0] - m_nomPoints[i, 0];
                m_devVectors[i, 1] = m_points[i, 1] - m_nomPoints[i, 1];
                m_devVectors[i, 2] = m_points[i, 2] - m_nomPoints[i, 2];

                // The i == 0 tests seed each minimum and maximum with the first value, so a
                // starting zero is never taken as an extreme.
                m_axialDev[i] = cal.axialError;
                if (i == 0 || m_axialDev[i] < axialMin)
                    axialMin = m_axialDev[i];
                if (i == 0 || m_axialDev[i] > axialMax)
                    axialMax = m_axialDev[i];

                m_tangentialDev[i] = cal.tangentialError;
                if (i == 0 || m_tangentialDev[i] < tangentialMin)
                    tangentialMin = m_tangentialDev[i];
                if (i == 0 || m_tangentialDev[i] > tangentialMax)
                    tangentialMax = m_tangentialDev[i];

                m_radialDev[i] = cal.radialError;
                if (i == 0 || m_radialDev[i] < radialMin)
                    radialMin = m_radialDev[i];
                if (i == 0 || m_radialDev[i] > radialMax)
                    radialMax = m_radialDev[i];

                m_lengths[i] = cal.MeasuredLength;
                if (i == 0 || m_lengths[i] < lengthMin)
                    lengthMin = m_lengths[i];
                if (i == 0 || m_lengths[i] > lengthMax)
                    lengthMax = m_lengths[i];

                // Form
                m_forms[i] = cal.formError;
                // Offset
                m_offsets[i] = cal.MeasuredOffset;
                // Type
                m_type[i] = "Sphere";
                // Pts
                m_numPoints[i] = cal.NumberOfMeasuredPoints;
                // Date
                m_date[i] = cal.calTime.ToShortDateString();
                // Time
                m_time[i] = cal.calTime.ToShortTimeString();
            }
            m_radialRange = radialMax - radialMin;
            m_tangentialRange = tangentialMax - tangentialMin;
            m_axialRange = axialMax - axialMin;
            m_lengthRange = lengthMax - lengthMin;
            m_maxError = Math.Abs(radialMax);
            if (Math.Abs(radialMin) > m_maxError)
                m_maxError = Math.Abs(radialMin);
            if (Math.Abs(tangentialMax) > m_maxError)
                m_maxError = Math.Abs(tangentialMax);
            if (Math.Abs(tangentialMin) > m_maxError)
                m_maxError = Math.Abs(tangentialMin);
            if (Math.Abs(axialMax) > m_maxError)
                m_maxError = Math.Abs(axialMax);
            if (Math.Abs(axialMin) > m_maxError)
                m_maxError = Math.Abs(axialMin);
            m_initialized = true;
        }
        /// <summary>
        /// Thirteen columns of 10 digit widths laid out from the right edge: angle, form, radial,
        /// tangential, axial, length, offset X, Y and Z, type, points, date and time. Their 130
        /// digit widths match the full area width set by DrawWristHeadCalResult. Deviations, length
        /// and offsets are gold when negative and blue otherwise.
        /// </summary>
        private void DrawWHDeviationTable(Graphics g, Rectangle rect)
        {
            float yHead = rect.Top;
            int oldDecimalPlaces = Core.GlobalManager.DecimalPlaces;
            g.DrawRectangle(m_blackPen, rect);
            float[] xVert = new float[13];
            float colWidth = 10 * m_cs.Width;
            xVert[12] = rect.Right;
            for (int i = 11; i >= 0; i--)
            {
                xVert[i] = xVert[(i + 1)] - colWidth;
                g.DrawLine(m_blackPen, xVert[i], yHead + m_cs.Height, xVert[i], rect.Bottom);
            }
            
            CenterText(g, GlobalResource.StringRes.PCD_DEVIATION_TABLE, m_myFont,
                rect.Left + 0.5f * rect.Width, yHead, m_blackBrush);
            yHead += m_cs.Height;
            g.DrawLine(m_blackPen, (float)rect.Right, yHead, xVert[0] - colWidth, yHead);
            StringFormat rightString = new StringFormat(StringFormatFlags.NoClip);
            rightString.Alignment = StringAlignment.Far;
            RightText(g, GlobalResource.StringRes.PCD_ANGLE, m_myFont, xVert[0], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.FORM_Default, m_myFont, xVert[1], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_RADIAL, m_myFont, xVert[2], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_TANGENT, m_myFont, xVert[3], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_AXIAL, m_myFont, xVert[4], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_LENGTH, m_myFont, xVert[5], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_NODE_OFFSET_X, m_myFont, xVert[6], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_NODE_OFFSET_Y, m_myFont, xVert[7], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_NODE_OFFSET_Z, m_myFont, xVert[8], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_TYPE, m_myFont, xVert[9], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_POINTS, m_myFont, xVert[10], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_DATE, m_myFont, xVert[11], yHead, m_blackBrush);
            RightText(g, GlobalResource.StringRes.PCD_TIME, m_myFont, xVert[12], yHead, m_blackBrush);
            yHead += m_cs.Height;
            string sValue = "";
            for (int i = 0; i < m_numAngles; i++)
            {
                g.DrawLine(m_blackPen, (float)rect.Right, yHead, xVert[0] - colWidth, yHead);
                // Angle
                sValue = Core.GlobalManager.FormatAngleValue(m_angles[i], true);
                RightText(g, sValue, m_myFont, xVert[0], yHead, m_blackBrush);
                // Form
                sValue = Core.GlobalManager.FormatValue(m_forms[i], false, ConvertType.UNIT_LENGTH);
                RightText(g, sValue, m_myFont, xVert[1], yHead, m_blackBrush);
                // Radial
                sValue = Core.GlobalManager.FormatValue(m_radialDev[i], false, ConvertType.UNIT_LENGTH);
                RightText(g, sValue, m_myFont, xVert[2], yHead,
                    ((m_radialDev[i] < 0) ? m_goldBrush : m_blueBrush));
                // Tangential
                sValue = Core.GlobalManager.FormatAngleValue(m_tangentialDev[i], false);
                RightText(g, sValue, m_myFont, xVert[3], yHead,
                    ((m_tangentialDev[i] < 0) ? m_goldBrush : m_blueBrush));
                // Axial
                sValue = Core.GlobalManager.FormatValue(m_axialDev[i], false, ConvertType.UNIT_LENGTH);
                RightText(g, sValue, m_myFont, xVert[4], yHead,
                    ((m_axialDev[i] < 0) ? m_goldBrush : m_blueBrush));
                // Length
                sValue = Core.GlobalManager.FormatValue(m_lengths[i], false, ConvertType.UNIT_LENGTH);
                RightText(g, sValue, m_myFont, xVert[5], yHead,
                    ((m_lengths[i] < 0) ? m_goldBrush : m_blueBrush));
                // Offset
                for (int j = 0; j < 3; j++)
                {
                    // Each angle's offset array must have at least three components.
                    sValue = Core.GlobalManager.FormatValue(m_offsets[i][j], false, ConvertType.UNIT_LENGTH);
                    RightText(g, sValue, m_myFont, xVert[6 + j], yHead,
                        ((m_offsets[i][j] < 0) ? m_goldBrush : m_blueBrush));
                }
                // Node
                RightText(g, m_type[i], m_myFont, xVert[9], yHead, m_blackBrush);
                // Pts
                sValue = m_numPoints[i].ToString();
                RightText(g, sValue, m_myFont, xVert[10], yHead, m_blackBrush);
                // Date
                RightText(g, m_date[i], m_myFont, xVert[11], yHead, m_blackBrush);
                // Time
                RightText(g, m_time[i], m_myFont, xVert[12], yHead, m_blackBrush);

                yHead += m_cs.Height;
            }
            // The range row covers only radial, tangential, axial and length.
            RightText(g, GlobalResource.StringRes.PCD_RANGE, m_myFont, xVert[0], yHead, m_blackBrush);
            g.DrawLine(m_blackPen, (float)rect.Right, yHead, xVert[0] - colWidth, yHead);
            sValue = Core.GlobalManager.FormatValue(m_radialRange, false, ConvertType.UNIT_LENGTH);
            RightText(g, sValue, m_myFont, xVert[2], yHead, m_blackBrush);
            sValue = Core.GlobalManager.FormatAngleValue(m_tangentialRange, false);
            RightText(g, sValue, m_myFont, xVert[3], yHead, m_blackBrush);
            sValue = Core.GlobalManager.FormatValue(m_axialRange, false, ConvertType.UNIT_LENGTH);
            RightText(g, sValue, m_myFont, xVert[4], yHead, m_blackBrush);
            sValue = Core.GlobalManager.FormatValue(m_lengthRange, false, ConvertType.UNIT_LENGTH);
            RightText(g, sValue, m_myFont, xVert[5], yHead, m_blackBrush);

            Core.GlobalManager.DecimalPlaces = oldDecimalPlaces;

        }

        /// <summary>
        /// Ten-line summary matching numLines in DrawWristHeadCalResult. The lines are time; axis,
        /// spindle and unit; centre title; centre; shift; wrist offsets; axis title; normal; tilt
        /// angles; and the calculated tool length, with rules between sections.
        /// </summary>
        private void DrawWHSummary(Graphics g, Rectangle rect)
        {
            CommandWristHeadCalibration rCmd = m_targetCmd as CommandWristHeadCalibration;
            int oldDecimalPlaces = Core.GlobalManager.DecimalPlaces;

            g.DrawRectangle(m_blackPen, rect);
            float x = rect.Left;
            float y = rect.Top;
            string s = GlobalResource.StringRes.PCD_STRING_MEASUREMENT_TIME + ": ";
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            RightText(g, rCmd.CalibrateTime.ToString(), m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            s = GlobalResource.StringRes.PCD_AXIS_ID + ": " + rCmd.AxisID.ToString();
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            s = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_SPINDLE_TYPE, Core.GlobalManager.GetCurrentSpindleString());
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            s = string.Format(GlobalResource.StringRes.PCD_REPORT_UNIT_INFO, Core.GlobalManager.MeasurementUnit);
            RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            s = GlobalResource.StringRes.PCD_ROTATION_CENTER;
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            y += m_cs.Height;
            s = "X = " + Core.GlobalManager.FormatValue(m_tableCenter[0], false, ConvertType.UNIT_LENGTH);
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            s = "Y = " + Core.GlobalManager.FormatValue(m_tableCenter[1], false, ConvertType.UNIT_LENGTH);
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            s = "Z = " + Core.GlobalManager.FormatValue(m_tableCenter[2], false, ConvertType.UNIT_LENGTH);
            RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE:
                    s = "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    y += m_cs.Height;
                    g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);
                    s = "Y " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[1], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Z " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[2], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    s = "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    y += m_cs.Height;
                    g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);
                    s = "X " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[0], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Z " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[2], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    s = "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    y += m_cs.Height;
                    g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);
                    s = "X " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[0], false, ConvertType.UNIT_LENGTH);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    s = "Y " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[1], false, ConvertType.UNIT_LENGTH);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
            }
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            s = GlobalResource.StringRes.PCD_ROTATION_AXIS;
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            y += m_cs.Height;
            s = GlobalResource.StringRes.PCD_REPORT_I + " = " + Core.GlobalManager.FormatString(m_tableNormal[0], "F6", false);
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            s = GlobalResource.StringRes.PCD_REPORT_J + " = " + Core.GlobalManager.FormatString(m_tableNormal[1], "F6", false);
            CenterText(g, s, m_myFont, rect.Left + 0.5f * rect.Width, y, m_blackBrush);
            s = GlobalResource.StringRes.PCD_REPORT_K + " = " + Core.GlobalManager.FormatString(m_tableNormal[2], "F6", false);
            RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
            y += m_cs.Height;
            double[] vec = new double[3];
            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE: // X-Table is orthogonal to either Y or Z
                    vec[0] = 1;
                    vec[1] = 0;
                    vec[2] = 0;
                    double angle = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle, false, ConvertType.UNIT_ANGLE);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    angle = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle, false, ConvertType.UNIT_ANGLE);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    vec[0] = 0;
                    vec[1] = 1;
                    vec[2] = 0;
                    double angle1 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle1 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle1, false, ConvertType.UNIT_ANGLE);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    angle1 = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle1 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle1, false, ConvertType.UNIT_ANGLE);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    vec[0] = 0;
                    vec[1] = 0;
                    vec[2] = 1;
                    double angle2 = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle2 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle2, false, ConvertType.UNIT_ANGLE);
                    g.DrawString(s, m_myFont, m_blackBrush, x, y);
                    angle2 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle2 *= -1;

                    s = string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle2, false, ConvertType.UNIT_ANGLE);
                    RightText(g, s, m_myFont, rect.Right, y, m_blackBrush);
                    break;
            }
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            // Tool length and error
            s = GlobalResource.StringRes.PCD_CALCULATED_TOOL_LENGTH + " = " + Core.GlobalManager.FormatValue(m_circleRadius, false, ConvertType.UNIT_LENGTH);
            g.DrawString(s, m_myFont, m_blackBrush, x, y);
            y += m_cs.Height;
            g.DrawLine(m_blackPen, rect.Left, (int)y, rect.Right, (int)y);

            Core.GlobalManager.DecimalPlaces = oldDecimalPlaces;
        }

        /// <summary>
        /// Same plot as DrawRTPlot except for the deviation dot. Here it comes from the radial and
        /// tangential deviations rotated by the angle, not from stored deviation vectors.
        /// </summary>
        private void DrawWHPlot(Graphics g, Rectangle rect)
        {  // Leave 2 lines worth of space at bottom
            rect = new Rectangle(rect.Left, rect.Top, rect.Width,
                rect.Height - (int)(2 * m_cs.Height));
            // The reserved legend strip, bounds, marker fraction and magnification are computed
            // the same way as in DrawRTPlot.
            m_gMap.SetScale(rect, m_min, m_max);
            double radiusFrac = 0.25 * NCMath.DTan(Math.Abs(m_angles[1] - m_angles[0]));
            if (radiusFrac > 0.3) radiusFrac = 0.3;
            Point p1 = new Point();
            Point p2 = new Point();
            m_gMap.Convert(-m_circleRadius, m_circleRadius, ref p1);
            m_gMap.Convert(m_circleRadius, -m_circleRadius, ref p2);
            m_errorMag = (m_maxError < 0.0001) ? 1 : radiusFrac * m_circleRadius / m_maxError;
            m_errorMag *= 0.5; // Scale table deviation vectors
            Rectangle r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
            g.DrawEllipse(m_blackPen, r);
            // Draw the preferred sense of the table.  
            int headSize = rect.Width / 30;
            if (headSize < 15) headSize = 15;
            String sXY = "X";
            String sYZ = "Y";
            switch (m_third)
            {
                case 0:
                    sXY = "Y";
                    sYZ = "Z";
                    break;
                case 1:
                    sXY = "Z";
                    sYZ = "X";
                    break;
            }
            Point c = new Point();
            m_gMap.Convert(0, 0, ref c, false);
            Point end = new Point((c.X + rect.Width / 10), c.Y);
            DrawVector(g, m_blackPen, m_blackBrush, c, end, 1, 0, 3 * headSize / 2);
            g.DrawString(sXY, m_myFont, m_blackBrush, (float)(end.X + m_cs.Width / 2), (float)(end.Y - m_cs.Height / 2));
            end.X = c.X;
            end.Y = c.Y - rect.Width / 10;
            DrawVector(g, m_blackPen, m_blackBrush, c, end, 0, 1, 3 * headSize / 2);
            g.DrawString(sYZ, m_myFont, m_blackBrush, (float)(end.X - m_cs.Width / 2), (float)(end.Y - 3 * m_cs.Height / 2));
            double shift = NCMath.Length(3, m_shift);
            if (shift > 0.000001)
            {
                double[] tmp = new double[2];
                tmp[0] = m_shift[m_major];
                tmp[1] = m_shift[m_minor];
                NCMath.normalize(2, ref tmp);
                double iShift = tmp[0] * 0.3 * m_circleRadius;
                double jShift = tmp[1] * 0.3 * m_circleRadius;
                m_gMap.Convert(iShift, jShift, ref end, true);
                DrawVector(g, m_bluePen, m_blueBrush, c, end, tmp[0], tmp[1], headSize);
            }

            for (int i = 0; i < m_numAngles; i++)
            {
                double[] point = new double[3];
                point[0] = m_nomPoints[i, 0];
                point[1] = m_nomPoints[i, 1];
                point[2] = m_nomPoints[i, 2];
                m_gMap.Convert(point[0] - radiusFrac * m_circleRadius,
                    point[1] + radiusFrac * m_circleRadius, ref p1, true);
                m_gMap.Convert(point[0] + radiusFrac * m_circleRadius,
                    point[1] - radiusFrac * m_circleRadius, ref p2, true);
                r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
                g.FillEllipse(m_whiteBrush, r);
                g.DrawEllipse(m_blackPen, r);
                // dir is +1 when m_isClockwise is true and −1 otherwise; it sets the direction in
                // which each deviation is turned.
                int dir = m_isClockwise? 1: -1;

                // rotatePoint rounds its result to whole model units after magnification, so a
                // scaled deviation under 0.5 on both axes is drawn at the nominal point.
                Point deviation = rotatePoint(m_radialDev[i], m_tangentialDev[i], m_angles[i]*dir, m_errorMag);

                double eX = point[0] + deviation.X;
                double eY = point[1] + deviation.Y;

                double magError = Math.Abs(m_errorMag * m_axialDev[i]);

                if (Math.Abs(magError) < 0.05 * radiusFrac * m_circleRadius)
                    magError = 0.05 * radiusFrac * m_circleRadius;
                m_gMap.Convert(eX - magError, eY + magError, ref p1, true);
                m_gMap.Convert(eX + magError, eY - magError, ref p2, true);
                r = new Rectangle(p1.X, p1.Y, (p2.X - p1.X), (p2.Y - p1.Y));
                m_gMap.Convert(eX, eY, ref p1, true);
                m_gMap.Convert(point, ref p2, true);
                if (m_axialDev[i] > 0)
                {
                    g.FillEllipse(m_blueBrush, r);
                }
                else
                {
                    g.DrawEllipse(m_goldPen, r);
                }
                
                g.DrawLine(m_blackPen, p1, p2);
            }
            
            // Plot a legend for the errors in the lower left corner.  First is positive error.
            int x = rect.Left + (int)(3.0 * m_cs.Width);
            int y = rect.Bottom;
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.FillEllipse(this.m_blueBrush, r);
            String s = GlobalResource.StringRes.PCD_POSITIVE_AXIAL_DEV;
            g.DrawString(s, m_myFont, m_blueBrush, x + (int)m_cs.Width, y);
            // This is the negative error on the next line (Y + m_cs.Height)
            y += (int)m_cs.Height;
            r = new Rectangle(x,
                y + (int)(0.2 * m_cs.Height),
                (int)m_cs.Width, (int)m_cs.Width);
            g.DrawEllipse(this.m_goldPen, r);
            s = GlobalResource.StringRes.PCD_NEGATIVE_AXIAL_DEV;
            g.DrawString(s, m_myFont, m_blueBrush, x + (int)m_cs.Width, y);
        }

        /// <summary>
        /// Rotates (x, y) by an angle in degrees with the standard 2D rotation, scales the result
        /// by mag and rounds to the nearest integer. Example: x 1, y 0, 90 degrees and mag 2 give
        /// (0, 2).
        /// </summary>
        private Point rotatePoint(double x, double y, double angleDegrees, double mag = 1.0)
        {
            double angleRadians = angleDegrees * Math.PI / 180;
            double rotatedX = (x * Math.Cos(angleRadians) - y * Math.Sin(angleRadians))*mag;
            double rotatedY = (x * Math.Sin(angleRadians) + y * Math.Cos(angleRadians))*mag;
            int newX = (int)Math.Round(rotatedX);
            int newY = (int)Math.Round(rotatedY);
            return new Point(newX, newY);
        }
        /// <summary>
        /// Writes the wrist head report as grid rows of width w: the summary, three blank
        /// paragraphs, then the 13-column deviation table. The rows follow DrawWHSummary, and the
        /// axis distance row appears only when m_distToOtherTable is positive.
        /// </summary>
        private void CreateRTFWrist(RTFBuilder rb, int w, int h)
        {
            Font font = new Font(_font.ToString(), _fontSize, FontStyle.Regular);
            int rowheight = (int)((TextRenderer.MeasureText("00000000", font).Height * 0.7) * 14.4);

            CommandWristHeadCalibration rCmd = m_targetCmd as CommandWristHeadCalibration;
            String TablePocket = GlobalResource.StringRes.PCD_STRING_MEASUREMENT_TIME + ": " + rCmd.CalibrateTime.ToString();
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] { TablePocket });

            TablePocket = GlobalResource.StringRes.PCD_AXIS_ID + ": " + rCmd.AxisID.ToString();

            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] { 
                GlobalResource.StringRes.PCD_AXIS_ID + ": " + rCmd.AxisID.ToString(),
                String.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_SPINDLE_TYPE, Core.GlobalManager.GetCurrentSpindleString()),
                string.Format(GlobalResource.StringRes.PCD_REPORT_UNIT_INFO, Core.GlobalManager.MeasurementUnit)
            });

            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleCenter, new string[] { GlobalResource.StringRes.PCD_ROTATION_CENTER });
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                "X = " + Core.GlobalManager.FormatValue(m_tableCenter[0], false, ConvertType.UNIT_LENGTH),
                "Y = " + Core.GlobalManager.FormatValue(m_tableCenter[1], false, ConvertType.UNIT_LENGTH),
                "Z = " + Core.GlobalManager.FormatValue(m_tableCenter[2], false, ConvertType.UNIT_LENGTH)
            });
            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE:
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH),
                        "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH)
                    });
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "Y " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[1], false, ConvertType.UNIT_LENGTH),
                        "Z " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[2], false, ConvertType.UNIT_LENGTH)
                    });
                    break;
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    // For the Y axis the export lists Z before X, as CreateRTFRotaryTable does.
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "Z " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[2], false, ConvertType.UNIT_LENGTH),
                        "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH)
                    });
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "Z " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[2], false, ConvertType.UNIT_LENGTH),
                        "X " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[0], false, ConvertType.UNIT_LENGTH)
                    });
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "X " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[0], false, ConvertType.UNIT_LENGTH),
                        "Y " + GlobalResource.StringRes.PCD_SHIFT + " = " + Core.GlobalManager.FormatValue(m_shift[1], false, ConvertType.UNIT_LENGTH)
                    });

                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        "X " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[0], false, ConvertType.UNIT_LENGTH),
                        "Y " + GlobalResource.StringRes.PCD_OFFSET + " = " + Core.GlobalManager.FormatValue(m_wristOffsets[1], false, ConvertType.UNIT_LENGTH)
                    });
                    
                    break;
            }
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleCenter, new string[] { GlobalResource.StringRes.PCD_ROTATION_AXIS });
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                GlobalResource.StringRes.PCD_REPORT_I + " = " + Core.GlobalManager.FormatString(m_tableNormal[0], "F6", false),
                GlobalResource.StringRes.PCD_REPORT_J + " = " + Core.GlobalManager.FormatString(m_tableNormal[1], "F6", false),
                GlobalResource.StringRes.PCD_REPORT_K + " = " + Core.GlobalManager.FormatString(m_tableNormal[2], "F6", false)
            });
            double[] vec = new double[3];
            switch (rCmd.AxisID)
            {
                case Kinematics.MachineAxesEnum.AXIS_XTABLE: // X-Table is orthogonal to either Y or Z
                    vec[0] = 1;
                    vec[1] = 0;
                    vec[2] = 0;
                    double angle = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle *= -1;
                    double angle2 = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle2 *= -1;
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle, false, ConvertType.UNIT_ANGLE),
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle2, false, ConvertType.UNIT_ANGLE)
                    });
                    break;
                case Kinematics.MachineAxesEnum.AXIS_YTABLE:
                    vec[0] = 0;
                    vec[1] = 1;
                    vec[2] = 0;
                    double angle1 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[2] < 0) angle1 *= -1;
                    double angle3 = NCMath.AngleBetween2D(2, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle3 *= -1;
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle1, false, ConvertType.UNIT_ANGLE),
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XY") + " = " + Core.GlobalManager.FormatValue(angle3, false, ConvertType.UNIT_ANGLE)
                    });
                    break;
                case Kinematics.MachineAxesEnum.AXIS_ZTABLE:
                    vec[0] = 0;
                    vec[1] = 0;
                    vec[2] = 1;
                    double angle2_1 = NCMath.AngleBetween2D(1, m_tableNormal, vec);
                    if (m_tableNormal[0] < 0) angle2_1 *= -1;
                    double angle4 = NCMath.AngleBetween2D(0, m_tableNormal, vec);
                    if (m_tableNormal[1] < 0) angle4 *= -1;
                    AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "XZ") + " = " + Core.GlobalManager.FormatValue(angle2_1, false, ConvertType.UNIT_ANGLE),
                        string.Format(GlobalResource.StringRes.PCD_ANGLE_WITH_AXIS, "YZ") + " = " + Core.GlobalManager.FormatValue(angle4, false, ConvertType.UNIT_ANGLE)
                    });
                    break;
            }

            // Tool length and error
            string ss = GlobalResource.StringRes.PCD_CALCULATED_TOOL_LENGTH + " = " + Core.GlobalManager.FormatValue(m_circleRadius, false, ConvertType.UNIT_LENGTH);
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] { ss });

            if (m_distToOtherTable > 0.0)
            {
                AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                    string.Format(GlobalResource.StringRes.PCD_AXIS_AXIS_DISTANCE, Core.GlobalManager.FormatValue(m_distToOtherTable, false, ConvertType.UNIT_LENGTH))
                });
            }
            rb.Reset();
            rb.AppendPara();
            rb.AppendPara();
            rb.AppendPara();
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleCenter, new string[] { GlobalResource.StringRes.PCD_DEVIATION_TABLE });
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] { GlobalResource.StringRes.PCD_ANGLE,
                GlobalResource.StringRes.FORM_Default,
                GlobalResource.StringRes.PCD_RADIAL,
                GlobalResource.StringRes.PCD_TANGENT,
                GlobalResource.StringRes.PCD_AXIAL,
                GlobalResource.StringRes.PCD_LENGTH,
                GlobalResource.StringRes.PCD_NODE_OFFSET_X,
               GlobalResource.StringRes.PCD_NODE_OFFSET_Y,
                GlobalResource.StringRes.PCD_NODE_OFFSET_Z,
                GlobalResource.StringRes.PCD_TYPE,
                GlobalResource.StringRes.PCD_POINTS,
                GlobalResource.StringRes.PCD_DATE,
                GlobalResource.StringRes.PCD_TIME});
            for (int i = 0; i < m_numAngles; i++)
            {
                AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] {
                    Core.GlobalManager.FormatAngleValue(m_angles[i],true),
                    Core.GlobalManager.FormatValue(m_forms[i], false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatValue(m_radialDev[i], false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatAngleValue(m_tangentialDev[i], false),
                    Core.GlobalManager.FormatValue(m_axialDev[i], false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatValue(m_lengths[i], false, ConvertType.UNIT_LENGTH),
                     Core.GlobalManager.FormatValue(m_offsets[i][0], false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatValue(m_offsets[i][1], false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatValue(m_offsets[i][2], false, ConvertType.UNIT_LENGTH),
                    m_type[i],
                    m_numPoints[i].ToString(),
                    m_date[i],
                    m_time[i],
                });
            }
            // The range row has 13 cells, seven of them empty at the end, so it lines up with the
            // 13 headings.
            AddGridRow(rb, w, rowheight, RTFAlignment.MiddleLeft, new string[] { GlobalResource.StringRes.PCD_RANGE, string.Empty, Core.GlobalManager.FormatValue(m_radialRange, false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatAngleValue(m_tangentialRange, false),
                    Core.GlobalManager.FormatValue(m_axialRange, false, ConvertType.UNIT_LENGTH),
                    Core.GlobalManager.FormatValue(m_lengthRange, false, ConvertType.UNIT_LENGTH),
            string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty,string.Empty});
        }

        /// <summary>
        /// Sets the RTF page to landscape, with size and margins in twips taken from the default
        /// printer, then writes the wrist head report. If reading the printer settings throws,
        /// fixed page values and percentages are used and the exception is logged.
        /// </summary>
        void CreateRTFWristAndProbe(RTFBuilder rb)
        {

            int width;
            int height;
            int pageWidth;
            int pageHeight;
            int pageLeftMargin;
            int pageRightMargin;
            int pageTopMargin;
            int pageBottomMargin;
            
            try
            {
                PrintDialog pd = new PrintDialog();
                PageSettings ps = pd.PrinterSettings.DefaultPageSettings;
                ps.Landscape = true;
                // width and height are the printable share of the landscape bounds, in percent.
                // Example: bounds of 1100 with margins of 100 on each side give 900×100/1100 = 81.
                width = (ps.Bounds.Width - ps.Margins.Left - ps.Margins.Right) * 100 / ps.Bounds.Width;
                height = (ps.Bounds.Height - ps.Margins.Top - ps.Margins.Bottom) * 100 / ps.Bounds.Height;
                // PageSettings measures in hundredths of an inch, the RTF page in twips (1440 an inch).
                pageWidth = ps.Bounds.Width * 144 / 10;
                pageHeight = ps.Bounds.Height * 144 / 10;
                // Multiplying by 144 before dividing by 10 keeps integer accuracy: 1100 hundredths
                // give 158400 / 10 = 15840.
                pageLeftMargin = ps.Margins.Left * 144 / 10;
                pageRightMargin = ps.Margins.Right * 144 / 10;
                pageTopMargin = ps.Margins.Top * 144 / 10;
                pageBottomMargin = ps.Margins.Bottom * 144 / 10;
            }
            catch (Exception e)
            {
                width = 82;
                height = 76;
                pageWidth = 16840;
                pageHeight = 11907;
                pageLeftMargin = 1797;
                pageRightMargin = 1797;
                pageTopMargin = 1440;
                pageBottomMargin = 1440;
                Bugout.CreateException(e);
            }
            rb.SetPageLandscape(true, pageWidth, pageHeight, pageLeftMargin, pageRightMargin, pageTopMargin, pageBottomMargin);

            // The report body is written after the page setup, so it takes the landscape size and
            // margins.
            CreateRTFWrist(rb, width, height);
            rb.Reset();
            
        }


        /// <summary>
        /// Prints with a PrintDialog's printer settings without showing the dialog, forced to
        /// landscape. Handlers are attached here and removed in m_pdoc_EndPrint, so they don't
        /// accumulate across calls.
        /// </summary>
        public void Print()
        {
            PrintDialog pd = new PrintDialog();
            m_pdoc.PrinterSettings = pd.PrinterSettings;
            m_pdoc.PrinterSettings.DefaultPageSettings.Landscape = true;
            m_pdoc.BeginPrint += new PrintEventHandler(m_pdoc_BeginPrint);
            m_pdoc.PrintPage += new PrintPageEventHandler(m_pdoc_PrintPage);
            m_pdoc.EndPrint += new PrintEventHandler(m_pdoc_EndPrint);
            pd.Document = m_pdoc;
            m_pdoc.Print();
        }
        /// <summary>
        /// Builds the export path and starts PrintingRTF on a pool thread. The name is a prefix (S
        /// for sphere, R for ring, or the axis ID), a dash, a 14-digit timestamp of the current
        /// time and .rtf. Sphere and ring reports read m_tipObj, which only their first paint sets.
        /// </summary>
        public void PrintToRTF()
        {
            string strTitle = string.Empty;
            DateTime measurementTime = DefaultValues.DateTime_InitCalibration;
            GlobalManager gm = Core.GlobalManager;
            string suffex = string.Format("-{0}", DateTime.Now.ToString("yyyyMMddHHmmss")) + ".rtf";
            // A command of any other type leaves strTitle empty, so the name is only the folder.
            if (m_targetCmd.Type == CommandType.SPHERE_CALIBRATON)
            {
                measurementTime = m_tipObj.CalibrationTime;
                strTitle = "S" + suffex;
            }
            else if (m_targetCmd.Type == CommandType.RING_CALIBRATON)
            {
                measurementTime = m_tipObj.CalibrationTime;
                strTitle = "R" + suffex;
            }
            else if (m_targetCmd.Type == CommandType.ROT_TABLE_CAL)
            {
                CommandRotTableCalibration rCmd = m_targetCmd as CommandRotTableCalibration;
                measurementTime = rCmd.CalibrateTime;
                strTitle = rCmd.AxisID.ToString() + suffex;
            }
            else if (m_targetCmd.Type == CommandType.WRIST_HEAD_CAL)
            {
                CommandWristHeadCalibration rCmd = m_targetCmd as CommandWristHeadCalibration;
                measurementTime = rCmd.CalibrateTime;
                strTitle = rCmd.AxisID.ToString() + suffex;
            }
            string strBackupFolder = gm.ReportPath;
            // The USB helper may change the folder by reference before the drive check.
            USBUtility.CheckLorvelioUSB(ref strBackupFolder);
            if (!DriveUtility.IsDriveExist(strBackupFolder))
            {
                // A missing drive raises DriveNotFoundException naming the path's first character;
                // a missing folder on an existing drive is created.
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, strBackupFolder.Substring(0, 1)));
            }
            if (!Directory.Exists(strBackupFolder))
            {
                Directory.CreateDirectory(strBackupFolder);
            }

            // A trailing backslash is added when the path lacks one, so the file name can be
            // appended.
            if ((strBackupFolder.LastIndexOf($"\\")) != strBackupFolder.Length - 1)
            {
                strBackupFolder += $"\\";
            }
            // m_saveFileName must be set before the worker starts, because PrintingRTF writes to
            // it.
            m_saveFileName = strBackupFolder + string.Format(strTitle, DateTimeUtility.DateTimeString(measurementTime));
            Thread thr = null;
            // The worker gets the caller's UI culture and culture, so resource strings and number
            // formats in the file match the screen.
            NCGThreadPool.Instance.CreateThread(ref thr, new ThreadStart(PrintingRTF), System.Threading.Thread.CurrentThread.CurrentUICulture, System.Threading.Thread.CurrentThread.CurrentCulture
                );
        }
        /// <summary>
        /// Builds the name the same way as PrintToRTF but with a .pdf suffix and no folder part,
        /// then starts the same PrintingRTF worker.
        /// </summary>
        public void PrintToFile()
        {
            string strTitle = string.Empty;
            DateTime measurementTime = DefaultValues.DateTime_InitCalibration;
            string suffex = string.Format("-{0}", DateTime.Now.ToString("yyyyMMddHHmmss")) + ".pdf";
            if (m_targetCmd.Type == CommandType.SPHERE_CALIBRATON)
            {
                measurementTime = m_tipObj.CalibrationTime;
                strTitle = "S" + suffex;
            }
            else if (m_targetCmd.Type == CommandType.RING_CALIBRATON)
            {
                measurementTime = m_tipObj.CalibrationTime;
                strTitle = "R" + suffex;
            }
            else if (m_targetCmd.Type == CommandType.ROT_TABLE_CAL)
            {
                CommandRotTableCalibration rCmd = m_targetCmd as CommandRotTableCalibration;
                measurementTime = rCmd.CalibrateTime;
                strTitle = rCmd.AxisID.ToString() + suffex;
            }
            else if (m_targetCmd.Type == CommandType.WRIST_HEAD_CAL)
            {
                CommandWristHeadCalibration rCmd = m_targetCmd as CommandWristHeadCalibration;
                measurementTime = rCmd.CalibrateTime;
                strTitle = rCmd.AxisID.ToString() + suffex;
            }
            m_saveFileName = string.Format(strTitle, DateTimeUtility.DateTimeString(measurementTime));
            
            Thread thr = null;
            NCGThreadPool.Instance.CreateThread(ref thr, new ThreadStart(PrintingRTF), System.Threading.Thread.CurrentThread.CurrentUICulture, System.Threading.Thread.CurrentThread.CurrentCulture
                );
        }
        /// <summary>
        /// Worker body. The thread counter is incremented on entry and decremented in finally, so
        /// it stays balanced even when building or writing throws; exceptions are logged, not
        /// rethrown. Sphere and ring reports get five header lines from m_tipObj followed by the
        /// point table, and rotary and wrist reports use their grid builders. The builder is then
        /// written to m_saveFileName.
        /// </summary>
        private void PrintingRTF()
        {
            try
            {
                NCGThreadPool.Instance.IncremetalThread();
                Bugout.LogThread("[CalReportView]PrintingRTF");
                RTFBuilder rbf = new RTFBuilder();


                if (m_targetCmd.Type == CommandType.SPHERE_CALIBRATON || m_targetCmd.Type == CommandType.RING_CALIBRATON)
                {

                    string pocketStr = GlobalResource.StringRes.PCD_PROBE_POCKET + ": " + Core.TipManager.PocketNumber.ToString();
                    AddTextLine(rbf, pocketStr);
                    pocketStr = GlobalResource.StringRes.PCD_TIP_DIAMETER + ": " + Core.GlobalManager.FormatValue(m_tipObj.Diameter_Measured, false, ConvertType.UNIT_LENGTH);
                    AddTextLine(rbf, pocketStr);
                    string xString = "";
                    string yString = "";
                    string zString = "";
                    Core.GlobalManager.FormatPoint(m_tipObj.Probe_Offset_Measured, false, ref xString, ref yString, ref zString);
                    pocketStr = GlobalResource.StringRes.PCD_TIP_OFFSET + ": (" + xString + "," + yString + "," + zString + ")";
                    AddTextLine(rbf, pocketStr);
                    pocketStr = GlobalResource.StringRes.FORM_Default + ": " + Core.GlobalManager.FormatValue(m_tipObj.FormError, false, ConvertType.UNIT_LENGTH);
                    AddTextLine(rbf, pocketStr);
                    pocketStr = GlobalResource.StringRes.MSG_CALIBRATE_ON + ": " + string.Format("{0}", m_tipObj.CalibrationTime.ToString());
                    AddTextLine(rbf, pocketStr);
                    rbf.AppendLine(string.Empty);
                    CreateRTFPointTable(rbf);

                }
                else if (m_targetCmd.Type == CommandType.ROT_TABLE_CAL)
                {
                    CreateRTFRotaryTable(rbf);
                }
                else if (m_targetCmd.Type == CommandType.WRIST_HEAD_CAL)
                {
                    CreateRTFWristAndProbe(rbf);
                }
                // A command of any other type still writes an empty document.
                rbf.WritetoRTF(m_saveFileName);
            }
            catch (Exception ex)
            {
                Bugout.CreateException(ex);
            }
            finally
            {
                NCGThreadPool.Instance.DecrementalThread();
            }
        }

        /// <summary>
        /// Sets colour, style, font and size before each line, so the line doesn't inherit a colour
        /// left by AddText.
        /// </summary>
        void AddTextLine(RTFBuilder rb, string showText)
        {
            rb.ForeColor(SystemColors.WindowText).FontStyle(FontStyle.Regular);
            rb.Font(_font).FontSize(_fontSize).AppendLine(showText);
        }

        /// <summary>
        /// Gold by default and blue when bError is true. The caller passes true for positive
        /// deviations, matching the screen colours.
        /// </summary>
        void AddText(RTFBuilder rb, string subText, bool bError)
        {
            rb.ForeColor(Color.DarkGoldenrod).FontStyle(FontStyle.Regular);
            if (bError) rb.ForeColor(Color.Blue);
            rb.Font(_font).FontSize(_fontSize).Append(subText);
        }
        private void PrintingPDFFile()
        {

        }

        /// <summary>
        /// Detaches the same three handlers that Print attached, so the next Print starts with
        /// none.
        /// </summary>
        private void m_pdoc_EndPrint(object sender, PrintEventArgs e)
        {
            m_pdoc.BeginPrint -= new PrintEventHandler(m_pdoc_BeginPrint);
            m_pdoc.PrintPage -= new PrintPageEventHandler(m_pdoc_PrintPage);
            m_pdoc.EndPrint -= new PrintEventHandler(m_pdoc_EndPrint);
        }

        /// <summary>
        /// Raises eventSaveToFileEndPost with the saved file name when a subscriber is attached.
        /// </summary>
        void cdi_EndDocPost(int JobID, System.Int32 hDC)
        {
            GlobalManager gm = Core.GlobalManager;

            if (eventSaveToFileEndPost != null)
                eventSaveToFileEndPost(m_saveFileName);
        }

        private void initReportList()
        {

        }
        /// <summary>
        /// Callback signature that receives the path of the saved report.
        /// </summary>
        public delegate void PostEvent(string filePath);
        public PostEvent eventSaveToFileEndPost = null;

        #region field

        const double _anInch = 1;
        /// <summary>
        /// Pairs a report kind with a probe angle; the one-argument constructor leaves the angle at
        /// 0.
        /// </summary>
        public class ReportObject
        {
            public eReportType rType;
            public double probeAngle;
            public ReportObject(eReportType type)
            {
                rType = type;
            }
            public ReportObject(eReportType type, double pos)
            {
                rType = type;
                probeAngle = pos;
            }
        }
        /// <summary>
        /// Font and size for every RTF run; the rotary and wrist builders also measure this font to
        /// get the row height.
        /// </summary>
        RTF.RTFFont _font = RTFFont.TimesNewRoman;
        float _fontSize = 18f;

        private Command m_targetCmd = null;
        /// <summary>
        /// Size of one digit and one line in the current m_myFont: MeasureString of ten zeros, with
        /// the width divided by 10. Each Draw method resets it when it sets the font, and every
        /// offset is a multiple of it.
        /// </summary>
        private SizeF m_cs;
        /// <summary>
        /// Plot square or area from the latest layout; the legend position is taken from it.
        /// </summary>
        private Rectangle m_plotRect;
        /// <summary>
        /// Number of table angles for the rotary or wrist report, and the number of rows in its
        /// deviation table.
        /// </summary>
        private int m_numAngles;

        /// <summary>
        /// CommonInit sets the alignment later; NoClip lets text extend past the layout point.
        /// </summary>
        private StringFormat m_fmtRight = new StringFormat(StringFormatFlags.NoClip);
        private StringFormat m_fmtCenter = new StringFormat(StringFormatFlags.NoClip);

        private Pen m_blackPen = new Pen(Color.Black, 1.0f);
        private Pen m_outlinePen = new Pen(Color.Gray, 1.0f);
        private Pen m_bluePen = new Pen(Color.Blue, 2.0f);
        private Pen m_goldPen = new Pen(Color.DarkGoldenrod, 2.0f);
        private SolidBrush m_blackBrush = new SolidBrush(Color.Black);
        private SolidBrush m_whiteBrush = new SolidBrush(Color.White);
        private SolidBrush m_blueBrush = new SolidBrush(Color.Blue);
        private SolidBrush m_demoBrush = new SolidBrush(Color.LightGray);
        
        private SolidBrush m_goldBrush = new SolidBrush(Color.DarkGoldenrod);
        private Font m_myFont = null;

        /// <summary>
        /// Each initializer sets it once its one-time data is ready; nothing in this class clears
        /// it.
        /// </summary>
        private bool m_initialized = false;

        // These are variables for a standard ring or sphere report
        private double m_artifactRadius = 0;
        string m_saveFileName = string.Empty;

        private TipManager tipManager = Core.TipManager;
        // m_errorMag scales the artifact error vectors for graphics.
        private double m_errorMag = 1.0;
        /// <summary>
        /// Plot bounds in model units, index 0 horizontal and 1 vertical, passed to
        /// m_gMap.SetScale.
        /// </summary>
        private double[] m_min = new double[2];
        private double[] m_max = new double[2];
        /// <summary>
        /// [n, 2] in-plane points for sphere and ring reports; [n, 3] for rotary table and wrist
        /// head reports.
        /// </summary>
        private double[,] m_points = null;
        private TipObject m_tipObj = null;
        private VectorError[] m_errMap = null;
        /// <summary>
        /// Model-to-pixel mapping; SetScale must be called for the current rectangle before any
        /// Convert.
        /// </summary>
        private GraphicMap m_gMap = new GraphicMap();

        // These are variables for a ROTARY TABLE or SPINDLE report
        private bool m_isClockwise = true;
        /// <summary>
        /// Indices of the two in-plane axes and the rotation axis, assigned by the cyclic rule in
        /// the initializers; the defaults correspond to rotation about index 2.
        /// </summary>
        private int m_major = 0;
        private int m_minor = 1;
        private int m_third = 2;
        private double m_circleRadius = 0;
        /// <summary>
        /// Marker fraction computed from the angular step; used only to widen the plot bounds.
        /// </summary>
        private double m_smallRadius = 0.3;
        /// <summary>
        /// −1 means no second table axis was found; only a positive distance is printed.
        /// </summary>
        private double m_distToOtherTable = -1f;
        private double[] m_angles = null;
        private double[] m_forms = null;
        private double[] m_radialDev = null;
        private double[] m_tangentialDev = null;
        private double[] m_axialDev = null;
        private double[] m_tableCenter = new double[3];
        private double[] m_tableNormal = new double[3];
        /// <summary>
        /// In-plane offset of the measured centre; the component along the rotation axis is zero.
        /// </summary>
        private double[] m_shift = new double[3];
        private double[] m_wristOffsets = new double[3];
        /// <summary>
        /// Per-angle measured offset arrays taken from the cal data.
        /// </summary>
        private double[][] m_offsets = null;
        private double[] m_lengths = null;
        private string[] m_date = null;
        private string[] m_time = null;
        private string[] m_type = null;
        /// <summary>
        /// Nominal circle points, one row per angle, paired with the measured-minus-nominal
        /// deviation vectors below.
        /// </summary>
        private double[,] m_nomPoints = null;
        private double[,] m_devVectors = null;
        private double m_radialRange = 0;
        private double m_tangentialRange = 0;
        private double m_axialRange = 0;
        private double m_maxError = 0; // For scaling the deviation vectors
        private double m_clockAngle = 0;  // Location of first sphere, CCW positive
        private double m_lengthRange = 0;
        private int[] m_numPoints = null;
        // For point measured centers, use m_points and m_nomPoints
        Transform m_xform = new Transform();

        /// <summary>
        /// Set only through SetDemo.
        /// </summary>
        private bool m_isDemo = false;
        #endregion
    }
}
