/*
 * Paints a report by hand on a WinForms RichTextBox instead of showing its text. StartDrawing and
 * RefreshData load a list of LineData from the shared ReportManager. OnPaint then draws from
 * m_topPosition downward, and each entry takes numOfLine rows of m_itemHeight pixels. The mouse
 * wheel, Scroll and the scroll bar all move m_topPosition in row units and repaint. The scroll bar
 * is created during painting once the rows outgrow the view. Print() runs a PrintDocument whose
 * page handler calls the paged Print overload, carrying the index of the next entry in
 * _checkpoint. Auto-refresh mode keeps the view pinned to the last rows.
 */
using LicenseModelLib;
using MvvmBase.Helper;
using NCLiteCore;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Utilities;

namespace ReportControl
{
    public class NCGReportView : RichTextBox
    {
        /// <summary>
        /// Multiplies the printer margins and page bounds. At 1.0, the PrintPageEventArgs values
        /// pass through unchanged.
        /// </summary>
        const double _anInch = 1.0;

        const int
            WM_USER = 0x400, 
            EM_FORMATRANGE = WM_USER + 57;

        [DllImport("USER32.dll")]
        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        // Define the format range structure.
        struct FORMATRANGE
        {
            public IntPtr hdc;
            public IntPtr hdcTarget;
            public RECT rc;
            public RECT rcPage;
            public CHARRANGE chrg;
        }

        struct CHARRANGE
        {
            public int cpMin;
            public int cpMax;
        }

        struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        private string m_saveFileName = string.Empty;
        private VScrollBar vScrollBar;
        private PrintDocument m_pdoc = new PrintDocument();
        /// <summary>
        /// Stays null until StartDrawing or RefreshData runs. The row total comes from summing each
        /// entry's numOfLine.
        /// </summary>
        private List<LineData> m_dataList;
        private ReportType m_reportType = ReportType.ReportView;
        private Font m_Font = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);
        /// <summary>
        /// Draws text in white on the black fill that PaintCurrentView lays down.
        /// </summary>
        private Brush m_brush = new SolidBrush(Color.White);

        private ReportManager m_rptMgr = Core.ReportManager;

        /// <summary>
        /// Holds the index of the first visible row, counted in rows rather than list entries.
        /// </summary>
        private int m_topPosition = 0;
        /// <summary>
        /// Recomputed from the font on every paint and print. It is zero before the first paint,
        /// which Scroll checks before dividing.
        /// </summary>
        private int m_itemHeight = 0;
        private bool m_bEnableScroll = true;

        internal const string RETURN_SYMBOL = @"\n";

        public NCGReportView()
        {
            if (!this.DesignMode)
            {
                // UserPaint makes the control call OnPaint so the report is drawn by this class,
                // and ResizeRedraw repaints everything after a resize.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                MouseWheel += new MouseEventHandler(NCGReportView_MouseWheel);
            }
        }

        /// <summary>
        /// A positive va moves toward the top. From top 5, va 3 gives 2, while from top 2 it clamps
        /// to 0. Moving down stops where the last rows fill the view: with 100 rows and 20 visible,
        /// top 78 and va -3 would leave 19 rows, so top becomes 80. The method returns without
        /// repainting when the position would not change.
        /// </summary>
        public void Scroll(int va)
        {
            if ((m_topPosition - va) < 0)
            {
                if (m_topPosition == 0)
                    return;

                m_topPosition = 0;
            }
            else
            {
                if (m_itemHeight > 0)
                {
                    int vis = this.ClientRectangle.Height / m_itemHeight;

                    if ((LineCount - (m_topPosition - va)) <= vis)
                    {
                        int t = LineCount - vis;
                        if (m_topPosition == t)
                            return;

                        m_topPosition = t > 0 ? t : 0;
                    }
                    else
                        m_topPosition -= va;
                }
            }
            this.Invalidate();
        }

        public bool EnableScroll
        {
            get
            {
                return m_bEnableScroll;
            }
            set
            {
                m_bEnableScroll = value;
                // The flag is stored at once, but the scroll bar is changed on the UI thread.
                // PaintCurrentView also reapplies the flag on each paint.
                DispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    if (vScrollBar != null)
                    {
                        vScrollBar.Enabled = m_bEnableScroll;
                    }
                });
            }
        }

        private void NCGReportView_MouseWheel(object sender, MouseEventArgs e)
        {
            // A standard wheel notch has a Delta of 120, which scrolls 3 rows. Wheeling up gives a
            // positive delta and moves toward the top.
            Scroll(e.Delta * 3 / 120);
        }

        private bool m_autoRunRefresh = false;
        /// <summary>
        /// Removes and disposes the scroll bar so the next paint that needs one creates it again
        /// and subscribes ValueChanged afresh. Setting m_autoRunRefresh makes painting pin the view
        /// to the last rows.
        /// </summary>
        public void ResetForAutoRefesh()
        {
            if (m_dataList != null)
            {
                m_dataList.Clear();
            }
            DispatcherHelper.CheckBeginInvokeOnUI(
            () =>
            {
                if (vScrollBar != null)
                {
                    this.Controls.Remove(vScrollBar);
                    vScrollBar.Dispose();
                    vScrollBar = null;
                }
            });
            m_topPosition = 0;
            m_autoRunRefresh = true;
        }
        /// <summary>
        /// Turns off the pinning, so the view stays where the user scrolls it.
        /// </summary>
        public void CancelScrolltoEnd()
        {
            m_autoRunRefresh = false;
        }

        public void StartDrawing(ReportType rt)
        {
            m_reportType = rt;
            // The flag passed to BuildReportData is true only when a license object exists and
            // uses the COMBO method. Other report types change m_reportType but keep the old
            // m_dataList.
            if( rt == Utilities.ReportType.ReportView)
                m_dataList = m_rptMgr.BuildReportData(LicenseModelLib.LicenseModel.LicMgrObj != null && LicenseModelLib.LicenseModel.LicMgrObj.LicenseData._LicMethod == LicensingMethod.COMBO);
            else if (rt == Utilities.ReportType.CommandList)
            {
                m_dataList = m_rptMgr.BuildCommandData();
            }
            this.Invalidate();
        }

        public void RefreshData()
        {
            // Always builds report data, even while m_reportType is CommandList.
            m_dataList = m_rptMgr.BuildReportData(LicenseModelLib.LicenseModel.LicMgrObj != null && LicenseModelLib.LicenseModel.LicMgrObj.LicenseData._LicMethod == LicensingMethod.COMBO);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (this.DesignMode)
            {
                base.OnPaint(pe);
            }
            else
            {
                base.OnPaint(pe);

                PaintCurrentView(pe.Graphics, this.ClientRectangle);
            }
        }

        private void PaintCurrentView(Graphics g, Rectangle area)
        {
            // This must come first, because GetNeedVScrollBar divides by m_itemHeight.
            m_itemHeight = ComputeFontHeight(g);
            bool bNeedVScrollBar = GetNeedVScrollBar(g, area);
            bool bCreateNew = false;
            int actualh = area.Height;
            if (bNeedVScrollBar)
            {
                if (vScrollBar == null)
                {
                    vScrollBar = new VScrollBar();
                    bCreateNew = true;
                }
                vScrollBar.Enabled = m_bEnableScroll;
                area.Width -= vScrollBar.Width;
                Rectangle rVsb = new Rectangle(area.Width, area.Top, vScrollBar.Width, area.Height);
                // Excluding the scroll bar's strip from the clip keeps the black fill and the text
                // from painting over it.
                g.ExcludeClip(rVsb);
            }

            Brush b_br = new SolidBrush(Color.Black);
            g.FillRectangle(b_br, area);

            int itemHeight = m_itemHeight;

            // ReportView gets a margin of a tenth of the width on each side, while CommandList
            // uses the full width.
            Rectangle rActual = m_reportType == ReportType.CommandList ? area : GetActualRect(area);
            g.FillRectangle(b_br, rActual);

            int h = 0;
            if (m_dataList != null && (m_reportType == ReportType.ReportView || m_reportType == ReportType.CommandList))
            {
                int count = m_dataList.Count;
                int subitemNumber = 0;
                int sequenceno = 0;
                // Maps the top row to an entry index and a row inside that entry. Only the first
                // entry drawn can start partway through; every later one starts at row 0.
                LineData lineData = getLineDataByNum(m_topPosition, out sequenceno, out subitemNumber);
                // Stops at the end of the list or once the drawn height reaches rActual.Bottom.
                while (sequenceno < count && lineData != null && h < rActual.Bottom)
                {
                    lineData = m_dataList[sequenceno];
                    Rectangle rect = new Rectangle(rActual.X, rActual.Y + h, rActual.Width, (rActual.Height - h));
                    h += DrawTextLineData(g, rect, lineData, subitemNumber);
                    sequenceno++;
                    subitemNumber = 0;
                }
            }
            //Draw ScrollBar
            if (bNeedVScrollBar)
            {
                // In auto-refresh mode, the top is pinned to LineCount minus the visible rows, for
                // example 100 minus 20 gives 80. If it is already there, the method returns before
                // SetupVScrollBar runs for this paint.
                if (m_autoRunRefresh)
                {
                    if (m_itemHeight > 0)
                    {
                        int vis = this.ClientRectangle.Height / m_itemHeight;

                        if (m_topPosition == (LineCount - vis))
                            return;

                        m_topPosition = (LineCount - vis);
                    }
                }
                SetupVScrollBar(g, bCreateNew, m_topPosition);
            }
        }

        /// <summary>
        /// Draws one entry starting at its row num and returns the height it takes, (numOfLine -
        /// num) * m_itemHeight, whatever its type. An entry of 5 rows started at row 2 with
        /// 18-pixel rows returns 54.
        /// </summary>
        private int DrawTextLineData(Graphics g, Rectangle area, LineData lData, int num)
        {
            int offset = 0;
            if (lData.dataType == eDataType.eImage)
            {
                // Moves the image up by the rows already scrolled past, so it stays aligned with
                // the entry's first row.
                int top = area.Top - num * m_itemHeight;

                Image logoImg = ImageResource.IconResource.SmoothUI;
                var logoImgRect = new Rectangle(
                  area.Left, top, logoImg.Width, logoImg.Height);

                var clampedRect = new Rectangle(
                  area.Left, area.Top, area.Width / 2, (lData.numOfLine - num) * m_itemHeight);
                int logoWidth = area.Width < logoImg.Width ? area.Width : logoImg.Width;
                // Caps the logo to the area's width and to the entry's total row height.
                int logoHeight = (lData.numOfLine * m_itemHeight) < logoImg.Height ? lData.numOfLine * m_itemHeight : logoImg.Height;
                int y = logoImgRect.Y;
                // Centres the logo vertically when the entry is taller than the image. Four rows
                // of 18 pixels give 72, so a 40-pixel logo is shifted down by 16.
                if ((lData.numOfLine * m_itemHeight) > logoImg.Height)
                {
                    int offsety = ((lData.numOfLine * m_itemHeight) - logoImg.Height) / 2;
                    y += offsety;
                }
                g.DrawImage(logoImg, logoImgRect.X, y, logoWidth, logoHeight);
            }
            else if(lData.dataType == eDataType.ePlainText  || lData.dataType == eDataType.eCellData || lData.dataType == eDataType.eFrame
                    || lData.dataType == eDataType.eTitle)
            {
                g.DrawString(lData.OutputText, m_Font, m_brush, area.Left, area.Top);
            }
            else if (lData.dataType == eDataType.eTextMultiLine)
            {
                int numlines=1;
                string[] ss = null;
                // Line breaks are stored as the two characters backslash and n, not a newline
                // character. Empty pieces are dropped, so "a\n\nb" yields 2 lines.
                if (lData.OutputText.Contains(RETURN_SYMBOL))
                {
                    string[] sep = new string[]{ @"\n" };
                    ss = lData.OutputText.Split(sep, StringSplitOptions.RemoveEmptyEntries);
                    numlines = ss.Length;                   
                }
                // Draws the pieces from row num onward, one row apart. Text without the symbol
                // counts as one line and is drawn only when num is 0.
                for (int i = num; i < numlines; ++i)
                {
                    if (ss != null)
                    {
                        g.DrawString(ss[i], m_Font, m_brush, area.Left, area.Top + (i - num) * m_itemHeight);
                    }
                    else
                    {
                        g.DrawString(lData.OutputText, m_Font, m_brush, area.Left, area.Top);
                    }
                }
            }
                else
                if (lData.dataType == eDataType.ePricision)
                {
                    // Treats num as the starting index into rlCommand. The rectangle it returns is
                    // ignored, because the height comes from numOfLine.
                    DrawTextItem(g, area, lData.rlCommand, num);
                } 

            offset = (lData.numOfLine - num) * m_itemHeight;

            return offset;
        }

        /// <summary>
        /// Return the height is changed
        /// </summary>
        /// <param name="g"></param>
        /// <param name="area"></param>
        /// <param name="cmd"></param>
        /// <returns></returns>
        private Rectangle DrawTextItem(Graphics g, Rectangle area, List<ReportLine> cmd, int start)
        {
            Rectangle r = area;

            if (cmd.Count > 0)
            {
                int index = start;
                while (index < cmd.Count && index >= 0)
                {
                    ReportLine rl = cmd[index++];
                    Font txtFont;
                    switch (rl.LineType)
                    {
                        case FeatureReportLineType.eBold:
                            txtFont = new Font(m_Font, FontStyle.Bold);
                            r.Y += DrawTextLine(g, r, rl, txtFont, m_brush);
                            break;
                        case FeatureReportLineType.eData:
                            r.Y += DrawTextLine(g, r, rl, m_Font, m_brush);
                            break;
                        case FeatureReportLineType.eDesp:
                            txtFont = new Font(m_Font, FontStyle.Bold);
                            r.Y += DrawTextLine(g, r, rl, txtFont, m_brush);
                            break;
                        case FeatureReportLineType.eFref:
                            Brush rBrush = new SolidBrush( rl.FontColor);
                            // A red FontColor is drawn in that colour. Any other colour falls back
                            // to the white brush.
                            if (rl.FontColor == Color.Red)
                            {
                                r.Y += DrawTextLine(g, r, rl, m_Font, rBrush);  
                            }
                            else
                                r.Y += DrawTextLine(g, r, rl, m_Font, m_brush);
                            break;
                    }
                }
            }
            return r;
        }

        private int DrawTextLine(Graphics g, Rectangle area, ReportLine rl, Font txtFont, Brush txtBrush)
        {
            Rectangle r = area;
            int itemHeight = m_itemHeight;

            // Splits the width into gSegCount + 1 columns and gives the first segment two of them.
            // With a width of 900 and gSegCount 8, the columns are 100 pixels, so segments start
            // at x, x+200 and x+300. The method always returns one row of height.
            int segw = area.Width / (m_rptMgr.gSegCount + 1);
            int seg = 0;
            int x = r.X;
            while (seg < rl.SegCount)
            {
                g.DrawString(rl.Segment(seg), txtFont, txtBrush, x, r.Y);
                x += (seg == 0) ? segw * 2 : segw;
                seg++;
            }
            return m_itemHeight;
        }

        private bool GetNeedVScrollBar(Graphics g, Rectangle area)
        {
            // Compares the rows that fit with the total. A height of 360 with 18-pixel rows fits
            // 20, so 21 rows need a bar.
            int vis = area.Height/m_itemHeight;
            if (vis < LineCount)
                return true;
            else
                return false;
        }

        private void SetupVScrollBar(Graphics g, bool bCreateNew, int topPosition)
        {
            Rectangle r = this.ClientRectangle;
            // Maximum is the row count, and LargeChange is the number of visible rows.
            vScrollBar.Maximum = LineCount;
            int ch = r.Height;
            vScrollBar.LargeChange = ch/m_itemHeight;
            vScrollBar.Value = topPosition;
            vScrollBar.SetBounds(r.Width - vScrollBar.Width, 0, vScrollBar.Width, ch);
            // ValueChanged is subscribed only when the bar is new, so repeated paints do not add
            // handlers.
            if (bCreateNew)
            {
                this.Controls.Add(vScrollBar);
                vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
            }
            if (m_autoRunRefresh)
                vScrollBar.Value = vScrollBar.Maximum;
        }

        private void vScrollBar_ValueChanged(object sender, EventArgs e)
        {
            if (vScrollBar.Value != m_topPosition)
            {
                // Accepts only values that keep the last page full. With Maximum 100 and
                // LargeChange 20, values up to 80 move the view.
                if(vScrollBar.Value <= vScrollBar.Maximum - vScrollBar.LargeChange)
                {
                    m_topPosition = vScrollBar.Value;
                    Invalidate();
                }
            }
        }

        private Rectangle GetActualRect(Rectangle area)
        {
            // Trims a tenth of the width from each side. A 1000-pixel area starts 100 pixels in
            // and is 800 wide.
            Padding p = new Padding(area.Width / 10, 0, area.Width / 10, 0);
            return new Rectangle(area.Left + p.Left, area.Top + p.Top, area.Width - p.Horizontal, area.Height - p.Vertical);
        }

        private int ComputeFontHeight(Graphics g)
        {
            SizeF sf = g.MeasureString("A", m_Font);
            // The cast applies to sf.Height before the integer arithmetic. A measured 13.6 becomes
            // 13, then 13 * 3 / 2 = 19.
            int itemHeight = (int)sf.Height * 3/2;

            return itemHeight;
        }

        /// <summary>
        /// Sums the rows of all entries, and returns 0 when there is no data.
        /// </summary>
        private int LineCount 
        {
            get
            {
                int count = 0;
                if (m_dataList != null)
                {
                    foreach (var item in m_dataList)
                    {
                        count += item.numOfLine;
                    }
                }
                return count;
            }
            
        }

        /// <summary>
        /// Counts entries, not rows. The page handler compares _checkpoint against this value.
        /// </summary>
        public int ItemCount
        {
            get 
            {
                if (m_dataList != null)
                    return m_dataList.Count;
                else
                    return 0;
            }
        }

        public int PageCount(Graphics g, Rectangle marginBounds)
        {
            int pages=0;

            int perpagecount = marginBounds.Height / ComputeFontHeight(g);
            
            // Integer division rounds down, so 100 rows at 30 per page gives 3.
            pages = LineCount/perpagecount;

            return pages;
        }

        /// <summary>
        /// Walks the running row total to find the entry that holds row num. For entries of 3, 5
        /// and 2 rows, row 4 falls in entry 1 at its row 1. A row past the end returns null, and
        /// both outputs are 0.
        /// </summary>
        private LineData getLineDataByNum(int num, out int sequenceno, out int subitemNumber)
        {
            int count = 0;
            subitemNumber = 0;
            sequenceno = 0;
            if (m_dataList != null)
            {
                int i = 0;
                while (i < m_dataList.Count)
                {
                    LineData lineData = m_dataList[i];
                    i++;

                    count += lineData.numOfLine;
                    if (num < count)
                    {
                        subitemNumber = num - (count - lineData.numOfLine);
                        sequenceno = i-1;
                        return lineData;
                    }

                }
            }
            return null;
        }

        public string SaveAsFile(out string filename)
        {
            ReportManager reportMgr = Core.ReportManager;
            // Fills in the default logo only when none has been set, then lets ReportManager
            // produce the file and its name.
            if (reportMgr.OEMReportLogo == null)
                reportMgr.OEMReportLogo = ImageResource.IconResource.SmoothRTF;
            return reportMgr.GenerateRTFReport(out filename, LicenseModelLib.LicenseModel.LicMgrObj != null && LicenseModelLib.LicenseModel.LicMgrObj.LicenseData._LicMethod == LicensingMethod.COMBO);
        }

        /// <summary>
        /// Prints whole entries from index itemFrom, always from their first row, until the next
        /// one would not fit in the margin height. It returns the index of the first entry not
        /// printed, which the caller passes back for the next page. Report types other than
        /// ReportView return itemFrom unchanged.
        /// </summary>
        public int Print(PrintDocument pd, int itemFrom, PrintPageEventArgs e)
        {
            pd.DocumentName = ProgramsManager.GetCurrentProgram().Name;
            RECT lMargin;
            lMargin.Top = (int)(e.MarginBounds.Top * _anInch);
            lMargin.Bottom = (int)(e.MarginBounds.Bottom * _anInch);
            lMargin.Left = (int)(e.MarginBounds.Left * _anInch);
            lMargin.Right = (int)(e.MarginBounds.Right * _anInch);

            RECT bounds;
            bounds.Top = (int)(e.PageBounds.Top * _anInch);
            bounds.Bottom = (int)(e.PageBounds.Bottom * _anInch);
            bounds.Left = (int)(e.PageBounds.Left * _anInch);
            bounds.Right = (int)(e.PageBounds.Right * _anInch);

            System.Drawing.Graphics g = e.Graphics;
            m_itemHeight = ComputeFontHeight(g);
            if (m_reportType == ReportType.ReportView)
            {


                int h = 0;
                int count = m_dataList.Count;
                int subitemNumber = 0;
                int sequenceno = itemFrom;
                while (sequenceno < count && h < (lMargin.Bottom - lMargin.Top))
                {
                    LineData lineData = m_dataList[sequenceno];
                    // An entry is never split across pages; if it does not fit, it starts the next
                    // page.
                    if ((lineData.numOfLine * m_itemHeight) > (lMargin.Bottom - lMargin.Top - h))
                    {
                        itemFrom = sequenceno;
                        break;
                    }
                    
                    Rectangle rect = new Rectangle(lMargin.Left, lMargin.Top + h, lMargin.Right - lMargin.Left, lMargin.Bottom - lMargin.Top - h);
                    h += DrawTextLineData(g, rect, lineData, subitemNumber);

                    sequenceno++;
                }
                itemFrom = sequenceno;
            }

            return itemFrom;
        }

        public void Print()
        {
            PrintDialog pdi = new PrintDialog();
            // The dialog is never shown; only its PrinterSettings are taken. The page is then set
            // to landscape.
            m_pdoc.PrinterSettings = pdi.PrinterSettings;
            // Landscape
            (m_pdoc.PrinterSettings).DefaultPageSettings.Landscape = true;
            m_pdoc.BeginPrint += new PrintEventHandler(m_pdoc_BeginPrint);
            m_pdoc.PrintPage += new PrintPageEventHandler(m_pdoc_PrintPage);
            // The handlers are added on every call and removed in m_pdoc_EndPrint, so repeated
            // prints do not stack them.
            m_pdoc.EndPrint += new PrintEventHandler(m_pdoc_EndPrint);

            pdi.Document = m_pdoc;
            m_pdoc.Print();
        }

        private int _currentPage;
        /// <summary>
        /// Holds the index of the next LineData to print and carries it from page to page.
        /// m_pdoc_BeginPrint resets it to 0.
        /// </summary>
        private int _checkpoint;

        void m_pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            _currentPage++;

            _checkpoint = Print(m_pdoc, _checkpoint, e);

            // Asks for another page while any entries remain unprinted.
            if(_checkpoint < this.ItemCount) e.HasMorePages = true;
            else e.HasMorePages = false;
        }

        void m_pdoc_BeginPrint(object sender, PrintEventArgs e)
        {
            _checkpoint = 0;
            _currentPage = 0;
        }

        void m_pdoc_EndPrint(object sender, PrintEventArgs e)
        {
            m_pdoc.BeginPrint -= m_pdoc_BeginPrint;
            m_pdoc.PrintPage -= m_pdoc_PrintPage;
            m_pdoc.EndPrint -= m_pdoc_EndPrint;
        }

        public delegate void PostEvent(string filePath);
        /// <summary>
        /// Called by cdi_EndDocPost with m_saveFileName when it is not null.
        /// </summary>
        public PostEvent eventSaveToFileEndPost = null;

        private void cdi_EndDocPost(int JobID, int hDC)
        {
            GlobalManager gManager = Core.GlobalManager;

            if (eventSaveToFileEndPost != null)
                eventSaveToFileEndPost(m_saveFileName);
        }
    }
}
