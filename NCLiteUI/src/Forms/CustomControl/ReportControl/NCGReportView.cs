/*
 * Draws report data as its own lines, images and columns on a RichTextBox surface, and prints the
 * same data page by page. StartDrawing or RefreshData fetch a list of LineData from the core
 * report manager. OnPaint then turns the scroll position, counted in display lines, into an item
 * and a sub-line, and draws items downward until the area is full, choosing the drawing manner by
 * each item's data type. Wheel scrolling, the scrollbar and auto-run refresh all move the shared
 * m_topPosition. Printing reuses the same drawing routines, and each page reports the index of the
 * next item to print.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using NCLiteUI.Schema;
using System.Drawing.Printing;
using NCLiteCore;
using Utilities;
using LicenseModelLib;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.CustomControl.ReportControl
{
	/// <summary>
	/// Report form's customer control.
	/// </summary>
	public class NCGReportView : RichTextBox
	{
		#region define
		
		/// <summary>
		/// Base on text item event, when article data was ready then fired event. 
		/// Event parameter is "path", is for saved file end routine
		/// </summary>
		/// <param name="filePath">file path</param>
		public delegate void PostEvent(string filePath);
			
        //struct for api call to "print rich text control"
		private struct RECT
		{
			/// <summary>
			/// Only these four fields are filled, from PrintPageEventArgs.MarginBounds in
			/// Print(PrintDocument, ...), to bound the printed area.
			/// </summary>
			public int Left;
			public int Top;
			public int Right;
			public int Bottom;
		}
		
		private struct CHARRANGE
		{
			public int cpMin;
			public int cpMax;
		}
		
		private struct FORMATRANGE
		{
			public IntPtr hdc;
			public IntPtr hdcTarget;
			public RECT rc;
			public RECT rcPage;
			public CHARRANGE chrg;
		}

		/// <summary>
		/// Because this is 1.0, multiplying the margin bounds by it leaves them in the units of the
		/// print Graphics.
		/// </summary>
		private const double _anInch = 1.0;
		private const int WM_USER = 0x0400;
		private const int EM_FORMATRANGE = WM_USER + 57;
        [System.Runtime.InteropServices.DllImport("USER32.dll")]

        private static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
        #endregion
        #region data member
        private string m_saveFileName = string.Empty;

	    /// <summary>
	    /// One PrintDocument is reused by every Print() call; its handlers are attached per job and
	    /// removed again in m_pdoc_EndPrint.
	    /// </summary>
	    PrintDocument m_pdoc = new PrintDocument();
		#region attribute member
		/// <summary>
		/// Chooses which builder StartDrawing uses and the drawing area: eBasic draws across the
		/// full width, while eFeature keeps a 10% margin on each side.
		/// </summary>
		private ReportType m_reportType = ReportType.eFeature;

		/// <summary>
		/// Base font for all text; the bold header and calculated fonts are made from it, and its
		/// measured height sets m_itemHeight.
		/// </summary>
		Font m_Font = new Font(FontFamily.GenericSansSerif, 8,
			FontStyle.Regular);
		/// <summary>
		/// Shared text brush. DrawTextItem and the SMOOTH_UI logo branch replace it, so later plain
		/// text lines draw with whichever brush was set last.
		/// </summary>
		Brush m_brush = new SolidBrush(Color.White);

		NCLiteCore.ReportManager m_rptMgr = Core.ReportManager;

		/// <summary>
		/// Counts display lines (the sum of numOfLine over items), not items, from the start of the
		/// data.
		/// </summary>
		int m_topPosition = 0;
		/// <summary>
		/// Pixel height of one display line. It stays 0 until the first paint or print, and Scroll
		/// only moves downward once it is set.
		/// </summary>
		int m_itemHeight = 0;
		bool m_bEnableScroll = true;
		#endregion
		
		/// <summary>
		/// Created on demand in PaintCurrentView when the lines don't fit; ResetForAutoRefesh
		/// removes and disposes it.
		/// </summary>
		VScrollBar vScrollBar = null;
		List<LineData> m_dataList = null;
		public PostEvent eventSaveToFileEndPost = null;			//call to end process of saved file
        /// <summary>
        /// This is the two-character text backslash-n, not a newline; measurement text is split on
        /// it into display lines.
        /// </summary>
        internal const string RETURN_SYMBOL = "\\n";

        /// <summary>
        /// Set by ResetForAutoRefesh and cleared by CancelScrolltoEnd; while it is true, each paint
        /// pins the view to the last lines.
        /// </summary>
        bool m_autoRunRefresh = false;  
		#endregion

		#region construct function
		/// <summary>
		/// Constructor function 
		/// </summary>
		public NCGReportView()
		{
            if (!this.DesignMode)
            {
                // UserPaint sends drawing to OnPaint; ResizeRedraw repaints on resize so the
                // visible line count and scrollbar follow the new height.
                SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                this.MouseWheel += new MouseEventHandler(NCGReportView_MouseWheel);

                m_brush = new SolidBrush(NCStyle.Instance().FontColor);
            }
		}
		#endregion

		#region event function 
		/// <summary>
		/// A positive va moves toward the top. Example: top 2 and va 3 clamp to 0, and when the top
		/// is already 0 it returns without repainting. Scrolling down is capped at LineCount minus
		/// the visible lines: with 50 lines, 20 visible, top 28 and va -3, only 19 lines would
		/// remain, so the top becomes 30.
		/// </summary>
		public void Scroll(int va)
		{

			if ((m_topPosition - va) < 0)
			{
				if (m_topPosition == 0)
					return;
				else
					m_topPosition = 0;
			}
			else
			{
				if (m_itemHeight > 0)
				{
					int visibleItem = this.ClientRectangle.Height / m_itemHeight;
					if ((LineCount - (m_topPosition - va)) > visibleItem)
						m_topPosition -= va;
					else
					{
						int t = LineCount - visibleItem;
						if (m_topPosition == t)
							return;
						else
							m_topPosition = t > 0 ? t : 0;
					}
				}
			}

			Invalidate();
		}
		/// <summary>
		/// Only enables or disables the scrollbar; mouse wheel scrolling through Scroll does not
		/// check this flag.
		/// </summary>
		public bool EnableScroll
		{
			get
			{
				return m_bEnableScroll;
			}
			set
			{
				m_bEnableScroll = value;
				if (vScrollBar != null)
				{
					vScrollBar.Enabled = m_bEnableScroll;
				}
			}
		}

		private void NCGReportView_MouseWheel(object sender, MouseEventArgs e)
		{
			// One wheel notch reports a Delta of 120, so each notch moves 3 lines; a notch toward
			// the user (Delta -120) gives -3 and moves the top down 3.
			Scroll((e.Delta * 3) / 120);
		}

        /// <summary>
        /// Reset/clear saved date&OPs for auto-run refresh
        /// </summary>
        public void ResetForAutoRefesh()
        {
            // Clears the data and drops the scrollbar so the next paint builds a fresh bar and
            // attaches its handler again, then turns on pinning to the end.
            if (m_dataList != null)
            {
                m_dataList.Clear();
            }

            if (vScrollBar != null)
            {
                // Nulling the field after removal makes PaintCurrentView create a new bar with
                // bCreateNew set, so the bar gets added back to Controls.
                Controls.Remove(vScrollBar);
                vScrollBar.Dispose();
                vScrollBar = null;
            }
            m_topPosition = 0;
            m_autoRunRefresh = true;
        }

        public void CancelScrolltoEnd()
        {
            m_autoRunRefresh = false;
        }
		/// <summary>
		/// Collect currently report data, include
		/// operation data
		/// measurement data
		/// </summary>
		public void StartDrawing(ReportType rt)
		{
			// Feature data is built with a flag that is true only when a license manager exists
			// and uses the BLICLIC method. Other report types leave m_dataList as it was, and
			// paint then draws no data.
			m_reportType = rt;

			if(rt == ReportType.eFeature)
                m_dataList = m_rptMgr.BuildReportData(LicenseModelLib.LicenseModel.LicMgrObj != null && LicenseModelLib.LicenseModel.LicMgrObj.LicenseData._LicMethod == LicenseModelLib.LicensingMethod.BLICLIC);
			else if(rt == ReportType.eBasic)
				m_dataList = m_rptMgr.BuildCommandData();
				

			Invalidate();
		}

		public void RefreshData()
		{
			// Always rebuilds feature report data, whatever m_reportType currently holds.
			m_dataList = m_rptMgr.BuildReportData(LicenseModelLib.LicenseModel.LicMgrObj != null && LicenseModelLib.LicenseModel.LicMgrObj.LicenseData._LicMethod == LicenseModelLib.LicensingMethod.BLICLIC);
			Invalidate();
		}
		#endregion

		#region draw/paint function
		/// <summary>
		/// Draw current form with data that collected 
		/// </summary>
		/// <param name="pe">paint object </param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			//draw text when with value
			if (DesignMode)
				base.OnPaint(pe);
			else
			{
				// The base paint runs first, and the report is then drawn over it.
				base.OnPaint(pe);
				PaintCurrentView(pe.Graphics, this.ClientRectangle);
			}
		}

		/// <summary>
		/// Paint all data with given window context and form size
		/// </summary>
		/// <param name="g">given window context</param>
		/// <param name="area">form size</param>
		private void PaintCurrentView(Graphics g, Rectangle area)
		{
			// Recomputed on every paint because GetNeedVScrollBar and the scroll arithmetic divide
			// by it.
			m_itemHeight = this.ComputeFontHeight(g);
			bool bNeedVscroll = this.GetNeedVScrollBar(g, area);
			bool bCreateNew = false;

			//Decide current view need to draw vertical bar
			if (bNeedVscroll == true)
			{
				//check scrollbar is created or not, if not, create and add into control view 
				if (vScrollBar == null)
				{
					vScrollBar = new VScrollBar();
					bCreateNew = true;
				}
				vScrollBar.Enabled = m_bEnableScroll;
				// Shrinks the drawing area by the bar's width and removes the bar's strip from the
				// clip, so the fills below don't paint over the bar.
				area.Width -= vScrollBar.Width;
				Rectangle clipBarRect = new Rectangle(area.Width, area.Top, vScrollBar.Width, area.Height);
				g.ExcludeClip(clipBarRect);	
				
			}
			//fill action area with back color
            Brush backBrush = new SolidBrush(NCStyle.Instance().BackColor);
			g.FillRectangle(backBrush, area);

            // eFeature uses GetActualRect's side margins; eBasic draws across the whole area.
            Rectangle actualRectangle = m_reportType == ReportType.eBasic ? area : this.GetActualRect(area);

            g.FillRectangle(backBrush, actualRectangle);
			int usedHeight = 0;


			//according data sequence to display
			if (m_dataList != null && (m_reportType == ReportType.eFeature || m_reportType == ReportType.eBasic))
			{
				int dataCount = m_dataList.Count;
				int subItemNum = 0, seqNum = 0;
				// Finds the item holding the top display line and how many of its lines lie above
				// the view. The loop stops when items run out or usedHeight reaches the
				// rectangle's Bottom.
				LineData actualData = getLineDataByNum(m_topPosition, out seqNum, out subItemNum);
				while (seqNum < dataCount && actualData != null && usedHeight < actualRectangle.Bottom)
				{
					actualData = m_dataList[seqNum];
					Rectangle innerArea = new Rectangle(actualRectangle.X, actualRectangle.Y + usedHeight, actualRectangle.Width, actualRectangle.Height - usedHeight);
					usedHeight += DrawTextLineData(g, innerArea, actualData, subItemNum); 
					seqNum ++;
					// Only the first drawn item can start part-way through; each following item
					// starts at its first line.
					subItemNum = 0;
                }
			}

			if (bNeedVscroll == true)
			{
                //synchronise scroll bar position and ops list
                if (m_autoRunRefresh)
                {
                    // In auto-run mode the top is pinned to LineCount minus the lines that fit in
                    // the full client height. If it is already there, the method returns before
                    // SetupVScrollBar.
                    if (m_itemHeight > 0)
                    {
                        int visibleItem = this.ClientRectangle.Height / m_itemHeight;
                        if (m_topPosition == (LineCount - visibleItem))
                            return;
                        else
                            m_topPosition = LineCount - visibleItem;
                    }
                }
				SetupVScrollBar(g, bCreateNew, m_topPosition);
			}
		}

        /// <summary>
        /// Returns the height used as (numOfLine - num) * m_itemHeight for every data type,
        /// whatever was actually drawn. Example: 4 lines, num 1 and height 18 give 54.
        /// </summary>
        private int DrawTextLineData(Graphics g, Rectangle area, LineData lData,int num, bool isPrint = false)
		{
			int height = 0;
			//according data type to determine displaying manner
			if (lData.dataType == eDataType.eGraphall)
			{
				// Shifts the image up by the lines scrolled past, so a partly scrolled logo begins
				// above the area.
				int tp = area.Top - (num *m_itemHeight);
                
                Image odmLogo = null;
                // The logo source depends on the OEM: a file path in OutputText for two OEMs, a
                // built-in resource for SMOOTH_UI (with a print variant and brush), and the global
                // report logo otherwise.
                if ((eOEMType.ELMERA == Utilities.NCGUtility.OEM)||
                    (eOEMType.SMOOTH_CCMM == Utilities.NCGUtility.OEM))
                    odmLogo = Image.FromFile(lData.OutputText);
                else if (Utilities.NCGUtility.OEM == eOEMType.SMOOTH_UI)
                {
                    if (isPrint)
                    {
                        this.m_brush = new SolidBrush(Color.Black);
                        odmLogo = ImageResource.IconResource.SmoothRTF;
                    }
                    else
                    {
                        this.m_brush = new SolidBrush(NCStyle.Instance().FontColor);
                        odmLogo = ImageResource.IconResource.SmoothUI;
                    }
                }

                else
                    odmLogo = Global.OEMReportLogo;
				Rectangle ImageBound = new Rectangle(area.Left, tp, odmLogo.Width, odmLogo.Height);
				int width = ((area.Width < odmLogo.Width) ? area.Width : odmLogo.Width);
				// The image is fitted into a box no wider than the area and no taller than the
				// item's lines. Example: a 200x60 logo in 5 lines of 18 px (90 px) keeps a height
				// of 60 and is centred by moving it down (90 - 60) / 2 = 15.
				int  height1 = ((lData.numOfLine *m_itemHeight < odmLogo.Height) ? lData.numOfLine * m_itemHeight : odmLogo.Height);
                int heightP = ImageBound.Y;
				if (lData.numOfLine * m_itemHeight > odmLogo.Height)
				{
                    int distanceHigh = ((lData.numOfLine * m_itemHeight) - odmLogo.Height) / 2;
                    heightP += distanceHigh;
				}
                
                g.DrawImage(odmLogo, ImageBound.X, heightP, width, height1);
                if (Utilities.NCGUtility.OEM == eOEMType.ELMERA || Utilities.NCGUtility.OEM == eOEMType.SMOOTH_CCMM)
                {
                    Image demoLogo = Global.OEMReportLogo;
                    // The second logo is right-aligned and drawn only when it exists and both
                    // logos fit side by side in the area's width.
                    if (!(demoLogo == null || demoLogo.Width + odmLogo.Width > area.Width))
                    {
                        int xP = area.Right - demoLogo.Width;
                        int yP = ImageBound.Y;
                        if (lData.numOfLine * m_itemHeight > demoLogo.Height)
                        {
                            int distanceHigh = ((lData.numOfLine * m_itemHeight) - demoLogo.Height) / 2;
                            yP += distanceHigh;
                        }
                        int height2 = ((lData.numOfLine * m_itemHeight < demoLogo.Height) ? lData.numOfLine * m_itemHeight : demoLogo.Height);
                        int width2 = demoLogo.Width;

                        g.DrawImage(demoLogo, xP, yP, width2, height2);

                    }
                    // Only these two OEMs load the logo from a file here, and that image is
                    // disposed after drawing.
                    odmLogo.Dispose();
                }
			}
            else if (lData.dataType == eDataType.eFlex ||
                lData.dataType == eDataType.eBasic ||
                lData.dataType == eDataType.eCommand ||
                lData.dataType == eDataType.ePlain)
            {
                
				g.DrawString(lData.OutputText, m_Font, m_brush, area.Left, area.Top);

			}
			else if (lData.dataType == eDataType.eMeasurement)
			{
				// Each piece split from the text is drawn on its own line, starting at sub-line
				// num. Example: "a\nb\nc" with num 1 draws b at the top and c one line lower. Text
				// without the symbol is drawn only when num is 0.
				int num1 = 1;
				string[] strArry = null;
				if (lData.OutputText.Contains(RETURN_SYMBOL))
				{
					string[] tmpStrArry = { RETURN_SYMBOL };
					strArry = lData.OutputText.Split(tmpStrArry, StringSplitOptions.RemoveEmptyEntries);
					num1 = strArry.Length;
				}
				for (int i = num; i < num1; i++)
				{
					if (strArry != null)
					{
						string strData = strArry[i];
						g.DrawString(strData, m_Font, m_brush, area.Left, area.Top + ((i - num) * m_itemHeight));
					}
					else
					{
						g.DrawString(lData.OutputText, m_Font, m_brush, area.Left, area.Top);
					}
				}
			}
			else if (lData.dataType == eDataType.eGraph)
			{
				// The index of each ReportLine matches its sub-line, so starting at num skips the
				// rows scrolled past; the returned rectangle is not used.
				DrawTextItem(g, area, lData.rlCommand, num, isPrint);
			}
			height = ((lData.numOfLine - num) * m_itemHeight);

			return height;
		}

        private Rectangle DrawTextItem(Graphics g, Rectangle area, List<ReportLine> cmd, int start, bool isPrint = false)
		{
			// Resets the shared brush to the style's font colour, or black when printing for
			// SMOOTH_UI.
			m_brush = new SolidBrush(NCStyle.Instance().FontColor);
            if (Utilities.NCGUtility.OEM == eOEMType.SMOOTH_UI & isPrint)
                m_brush = new SolidBrush(Color.Black);
			Rectangle actualRect = area;

			if (cmd.Count > 0)
			{

				// Draws every remaining row from start and moves Y down one line per row; nothing
				// here stops at the bottom of the area.
				int index = start;
				while (index < cmd.Count && index >= 0)
				{					
					ReportLine rl = cmd[index];
					index++;
					Font txtFont = null;

					// Line types without a case are skipped and do not move Y.
					switch (rl.LineType)
					{
                        case FeatureReportLineType.eColHeader:
                            txtFont = new Font(m_Font, FontStyle.Bold);
                            actualRect.Y += DrawTextLine(g, actualRect, rl, txtFont, m_brush);
                            break;
                        case FeatureReportLineType.eData:
							actualRect.Y += DrawTextLine(g, actualRect, rl, m_Font, m_brush);
							break;
						case FeatureReportLineType.eCalculated:
                            txtFont = new Font(m_Font, FontStyle.Bold);
                            actualRect.Y += DrawTextLine(g, actualRect, rl, txtFont, m_brush);
							break;
                        case FeatureReportLineType.eResult:
                            Brush brush = new SolidBrush(rl.FontColor);
                            // A result line uses its own colour only when that colour is red;
                            // other colours draw with the shared brush.
                            if (rl.FontColor == Color.Red)
                            {
                                actualRect.Y += DrawTextLine(g, actualRect, rl, m_Font, brush);
                            }
                            else
                                actualRect.Y += DrawTextLine(g, actualRect, rl, m_Font, m_brush);
                            break;
					}
				}
                
			}
			return actualRect;
		}

		private int DrawTextLine(Graphics g, Rectangle area, ReportLine rl, Font txtFont, Brush txtBrush)
		{
            Rectangle rect = area;
                        
            // The first segment takes two columns. Example: width 900 with gSegCount 8 gives
            // colWidth 100, so segments start at x, x+200, x+300 and so on.
            int colWidth = area.Width / (m_rptMgr.gSegCount + 1);

            int segmentCount = 0;
            int xCoord = rect.X;
            //draw text data
            while (segmentCount < rl.SegCount)
            {
                string strSegment = rl.Segment(segmentCount);
                g.DrawString(strSegment, txtFont, txtBrush, xCoord, rect.Y);
                xCoord += (segmentCount == 0) ? (colWidth * 2) : colWidth;
                segmentCount++;
            }
			return m_itemHeight;
		}

		/// <summary>
		/// Calculate whether need to show vertical bar with given wIndow context and form size
		/// </summary>
		/// <param name="g">window context</param>
		/// <param name="area">form client size</param>
		/// <returns>need to show vertical bar</returns>
		private bool GetNeedVScrollBar(Graphics g, Rectangle area)
		{
			// Uses the height before the scrollbar is subtracted. Example: 360 px with 18 px lines
			// shows 20 lines, so 21 or more lines need a bar.
			int visibleItemCount = area.Height / m_itemHeight;
			if (visibleItemCount < this.LineCount)
				return true;
 			return false;
 		}
 
 		/// <summary>
		/// Setup vertical bar's property with given context
		/// </summary>
		/// <param name="g">window context</param>
 		/// <param name="bCreateNew">need to create to control or not</param>
 		private void SetupVScrollBar(Graphics g, bool bCreateNew, int topPosition)
		{
			// Maximum is the total line count and LargeChange is the visible line count. A top
			// outside the bar's range leaves the value, bounds and handler unchanged.
			Rectangle rect = ClientRectangle;
			//Vscroll bar's maximum value should be equal to total item count of list
			vScrollBar.Maximum = LineCount;
			int height = rect.Height;
			//when top position greater than total item count, could not setup VScroll 
			if (topPosition > vScrollBar.Maximum ||
				topPosition < vScrollBar.Minimum)
					return;
			
			//set scroll bar's value
			vScrollBar.LargeChange = height / m_itemHeight;
			vScrollBar.Value = topPosition;
			vScrollBar.SetBounds(rect.Width - vScrollBar.Width, 0, vScrollBar.Width, height);
			//if whole scroll bar is new.add to control collection, setup event 
			if (bCreateNew == true)
			{
				// The handler is attached only when the bar is first added, so repaints do not
				// attach it again.
				Controls.Add(vScrollBar);
 				vScrollBar.ValueChanged += new EventHandler(vScrollBar_ValueChanged);
			}

             //keep scroll bar at the end while auto-run refreshing
            if (m_autoRunRefresh)
                vScrollBar.Value = vScrollBar.Maximum;
        }


 		/// <summary>
		/// Event handler, when vertical bar's value changed, redraw current form 
		/// </summary>
		/// <param name="sender">event sender</param>
		/// <param name="e">event parameter</param>
		private void vScrollBar_ValueChanged(object sender, EventArgs e)
		{
			if (vScrollBar.Value == m_topPosition)
				return;
			// Blocks positions past the last full screen. Example: Maximum 50 and LargeChange 20
			// accept values up to 30.
			if (vScrollBar.Value > (vScrollBar.Maximum - vScrollBar.LargeChange))
				return;

			m_topPosition = vScrollBar.Value;
			Invalidate();
		}
		
		
		#endregion

		#region other function
		private Rectangle GetActualRect(Rectangle area)
		{
			// Example: a width of 1000 gives a rectangle that starts 100 px in and is 800 px wide,
			// with the height unchanged.
			Padding margin = new Padding(area.Width / 10, 0, area.Width / 10, 0);
			return new Rectangle(area.Left + margin.Left, area.Top + margin.Top, area.Width - margin.Horizontal, area.Height - margin.Vertical);
		}

		/// <summary>
		/// Calculate one line height with given window context
		/// </summary>
		/// <param name="g">window context</param>
		/// <returns></returns>
		private int ComputeFontHeight(Graphics g)
		{
			SizeF tHeight = g.MeasureString("A", m_Font);
			// The measured height is truncated before the 1.5 spacing is applied. Example: 13.6
			// becomes 13, and 13 * 3 / 2 = 19.
			return ((int)tHeight.Height) * 3 / 2;
		}
		/// <summary>
		/// Display data collection's total numbers of line
		/// </summary>
		private int LineCount
		{
			get
			{
				int lineCount = 0;
				if (m_dataList != null)
				{
					foreach (LineData dat in m_dataList)
					{
                        lineCount += dat.numOfLine;
                    }
				}
				return lineCount;
			}
		}

		/// <summary>
		/// Get collection data source's item counts
		/// </summary>
		public int ItemCount
		{
			get
			{
				if (m_dataList != null)
					return m_dataList.Count;
				return 0;
			}
		}

		/// <summary>
		/// Calculate current report total page count with given window context and paint area
		/// </summary>
		/// <param name="g">window context</param>
		/// <param name="marginBounds">paint area</param>
		/// <returns>report total page count</returns>
		public int PageCount(Graphics g, Rectangle marginBounds)
		{
			int iPages = 0;
			// Integer division drops a partly filled last page. Example: 95 lines at 40 lines per
			// page gives 2.
			int lnPerPage = marginBounds.Height / ComputeFontHeight(g);
			iPages = LineCount / lnPerPage;
			return iPages;
		}

        /// <summary>
        /// Get current line data by position number
        /// </summary>
        /// <param name="index">given position number</param>
        /// <param name="subitemNumber">return inner use number</param>
        /// <returns>current line data</returns>
        private LineData getLineDataByNum(int num, out int sequenceno, out int subitemNumber)
        {
            // Example: item line counts [3, 5, 2] with num 4 return the second item, with
            // sequenceno 1 and subitemNumber 1. A num at or past the total, or a null list,
            // returns null.
            int numSum = 0;
            subitemNumber = 0;
            sequenceno = 0;
            if (m_dataList != null)
            {
                int index = 0;
                while (index < m_dataList.Count)
                {
                    LineData dat = m_dataList[index];
                    index++;
                    numSum += dat.numOfLine;
                    if (num < numSum)
                    {
                        subitemNumber = num - (numSum - dat.numOfLine);
                        sequenceno = index - 1;
                        return dat;
                    }
                }
            }

            return null;
        }
		#endregion

		#region SAVE
        
        public string SaveAsFile(out string filename)
        {
            //add code to add specific logo
            ReportManager rpMgr = Core.ReportManager;
            // A logo is supplied only when the manager has none yet, so a logo set earlier is
            // kept.
            if (rpMgr.OEMReportLogo == null)
                rpMgr.OEMReportLogo = Global.OEMReportLogo;

            // The RTF report is written by the report manager with the same BLICLIC license flag
            // the feature view uses; the saved name comes back through filename.
            string savedfile = rpMgr.GenerateRTFReport(out filename, LicenseModelLib.LicenseModel.LicMgrObj != null && LicenseModelLib.LicenseModel.LicMgrObj.LicenseData._LicMethod == LicenseModelLib.LicensingMethod.BLICLIC); 
            return savedfile;
        }


		#endregion 
		#region PRINT

		/// <summary>
		/// Print current report with given print informaion
		/// </summary>
		/// <param name="pd">print informaion</param>
		/// <param name="itemFrom">from which item to print</param>
		/// <param name="e">paint parameter</param>
		/// <returns>not print item start number</returns>
		public int Print(PrintDocument pd, int itemFrom, PrintPageEventArgs e)
		{
			pd.DocumentName = ProgramsManager.GetCurrentProgram().Name;
            RECT printArea;
			printArea.Top = (int)(e.MarginBounds.Top * _anInch);
			printArea.Bottom = (int)(e.MarginBounds.Bottom * _anInch);
			printArea.Left = (int)(e.MarginBounds.Left * _anInch);
			printArea.Right = (int)(e.MarginBounds.Right * _anInch);
			//style display
			Graphics g = e.Graphics;
			m_itemHeight = this.ComputeFontHeight(g);
				
			if (m_reportType == ReportType.eFeature || m_reportType == ReportType.eBasic)
			{
				int usedHeight = 0;
				// m_dataList must already be built here, because Count is read without a null
				// check.
				int dataCount = m_dataList.Count;
				int subItemNum = 0;

				int index = itemFrom;
				for (; index < dataCount && usedHeight < (printArea.Bottom - printArea.Top); index++)
				{
					LineData actualData = m_dataList[index];
				
					// Items are never split across pages: an item that does not fit stops the page
					// and starts the next one, unless the page is still empty.
					if (usedHeight > 0 && (actualData.numOfLine *m_itemHeight) > ((printArea.Bottom - printArea.Top) - usedHeight))
					{
						itemFrom = index;
						break;
					}
				
                        Rectangle innerArea = new Rectangle(printArea.Left, printArea.Top + usedHeight,
                            printArea.Right - printArea.Left, (printArea.Bottom - printArea.Top) - usedHeight);
				
					// Each item starts at its first line, since subItemNum stays 0, and isPrint
					// selects the black brush and print logo variants.
					usedHeight += DrawTextLineData(g, innerArea, actualData, subItemNum, true);
                }
                    

				// Whether the loop breaks or runs out, index is the first item not yet printed,
				// which becomes the next page's start.
				itemFrom = index;
			}
			return itemFrom;
		}

        //This method will initiate the print process
        public void Print()
        {
			// Takes PrinterSettings from a new PrintDialog, forces landscape, attaches this job's
			// handlers and prints; EndPrint detaches them, so repeated calls do not stack
			// handlers.
			PrintDialog pdlg = new PrintDialog();
            m_pdoc.PrinterSettings = pdlg.PrinterSettings;
            m_pdoc.PrinterSettings.DefaultPageSettings.Landscape = true;
            m_pdoc.BeginPrint += new PrintEventHandler(m_pdoc_BeginPrint);
            m_pdoc.PrintPage +=new PrintPageEventHandler(m_pdoc_PrintPage);
            m_pdoc.EndPrint += new PrintEventHandler(m_pdoc_EndPrint);
            pdlg.Document = m_pdoc;
            m_pdoc.Print();
        }

        /// <summary>
        /// _checkpoint carries the next item index from page to page; BeginPrint resets both
        /// counters for each job.
        /// </summary>
        int _currentPage, _checkpoint;
        private void m_pdoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            _currentPage ++;

            // Pages continue while items remain past the returned index.
            _checkpoint = Print(m_pdoc, _checkpoint, e);
            if (_checkpoint < this.ItemCount)
                e.HasMorePages = true;
            else
                e.HasMorePages = false;
        }

        private void m_pdoc_BeginPrint(object sender, PrintEventArgs e)
        {
            _checkpoint = 0;
            _currentPage = 0;
        }

        private void m_pdoc_EndPrint(object sender, PrintEventArgs e)
        {
            m_pdoc.BeginPrint -= new PrintEventHandler(m_pdoc_BeginPrint);
            m_pdoc.PrintPage -= new PrintPageEventHandler(m_pdoc_PrintPage);
            m_pdoc.EndPrint -= new PrintEventHandler(m_pdoc_EndPrint);
        }

		void cdi_EndDocPost(int JobID, int hDC)
		{
			GlobalManager gMgr = Core.GlobalManager;

			// Passes m_saveFileName to the subscriber, if any, when the document ends.
			if (eventSaveToFileEndPost != null)
				eventSaveToFileEndPost(m_saveFileName);

		}
		#endregion

	}
}
