/*
 * Builds a measurement report for the current program and works out where report and statistics
 * files go. BuildReportData walks the program's commands, turning a header and each command's
 * report lines into LineData entries while raising gSegCount to the widest column count and
 * rebuilding gItemList. GenerateRTFReport runs it first, divides the printable page percentage by
 * gSegCount to get a column width, then writes an RTF document to the path from
 * GetCurrentReportName. The path helpers choose timestamped names or the name from
 * SetNakedReportName by auto-save mode, creating folders as needed. Printer page settings are read
 * on demand, with fixed fallbacks.
 */
using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using NCLiteCore.Commands;
using RTF;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Utilities;

namespace NCLiteCore
{
    /// <summary>
    /// Plain holder for a program's name, unit, comment and logo path; each property reads and
    /// writes its own backing field with no checks.
    /// </summary>
    public class ReportHeader
    {
        #region Field
        private string lprgName;
        private MeasurementUnits lunit;
        private string lcomment;
        private string llogofilePath;
        #endregion

        #region Proporty
        public string ProgramName
        {
            get
            {
                return lprgName;
            }
            set
            {
                lprgName = value;
            }
        }

        public MeasurementUnits ProgramUnit
        {
            get
            {
                return lunit;
            }
            set
            {
                lunit = value;
            }
        }

        public string ProgramComment
        {
            get
            {
                return lcomment;
            }
            set
            {
                lcomment = value;
            }
        }

        public string LogoPath
        {
            get
            {
                return llogofilePath;
            }
            set
            {
                llogofilePath = value;
            }
        }
        #endregion
    }

    /// <summary>
    /// One instance keeps state between calls: the cached printer settings, the report base name,
    /// the column width and the segment count all carry over from one report build to the next.
    /// </summary>
    public class ReportManager
    {
        #region Const
        private const int cons_borderWidth = 1;             //item line width in report
        #endregion

        #region Field

        /// <summary>
        /// Printable size cached by PageSize, filled either from the printer or from the fallback
        /// size.
        /// </summary>
        private System.Drawing.Size _ConsPaperSize;
        /// <summary>
        /// Default printer page settings; null until PageSize or PageSizePercent first reads them,
        /// and PageSize also treats a non-null value as "already queried".
        /// </summary>
        private System.Drawing.Printing.PageSettings _pd = null;
        /// <summary>
        /// Base name without extension from SetNakedReportName; used for file names in Ask mode,
        /// and while it is empty GetTimeStampedName returns an empty string.
        /// </summary>
        private string _reportName;
        #endregion

        #region Proporty
        /// <summary>
        /// Write-only; BuildCommandData reports just this command.
        /// </summary>
        public NCLiteCore.Commands.Command CurrentCommand
        {
            set { m_CurrentCommand = value; }
        }
        /// <summary>
        /// Get the paper size. 
        /// This function will try to get the printer attached to the PC. If there is no printer avaliable, the default size is used.
        /// </summary>
        public System.Drawing.Size PageSize
        {
            get
            {
                // The query runs only while _pd is null; on failure _pd stays null, so the next
                // read tries again. PageSizePercent also assigns _pd, so if it runs first this
                // getter returns _ConsPaperSize as it then stands.
                if (_pd == null)
                {
                    try
                    {
                        PrintDialog pDialog = new PrintDialog();
                        _pd = pDialog.PrinterSettings.DefaultPageSettings;
                        // PrintableArea is measured in hundredths of an inch, and the int casts
                        // truncate the fractions.
                        _ConsPaperSize = new System.Drawing.Size((int)(_pd.PrintableArea.Width),
                            (int)(_pd.PrintableArea.Height));
                        IsPrinterAvailable = true;
                    }
                    catch (Exception e)                    
                    {
                        // Any exception, including having no printer installed, lands here and
                        // leaves a fixed size.
                        IsPrinterAvailable = false;
                        _ConsPaperSize = new System.Drawing.Size(827, 1169); //Default in Pixel
                        Bugout.CreateException(e);
                        Bugout.WriteException(e);                        
                    }
                }
                return _ConsPaperSize;
            }
        }

        /// <summary>
        ///  Get printable area in percent.
        ///  eg: 50%x75%.
        /// </summary>       
        public System.Drawing.Size PageSizePercent
        {
            get
            {
                int pPageHeight = 0;
                int pPageWidth = 0;

                // Reads the printer settings afresh on every call, unlike PageSize.
                try
                {
                    PrintDialog pDialog = new PrintDialog();
                    _pd = pDialog.PrinterSettings.DefaultPageSettings;
                    // Multiplying by 100 before dividing keeps integer precision: a paper width of
                    // 850 with 100 on each side gives (850 - 200) * 100 / 850 = 76, truncated from
                    // 76.47.
                    pPageWidth = (_pd.PaperSize.Width - _pd.Margins.Left - _pd.Margins.Right) * 100 / (_pd.PaperSize.Width);
                    pPageHeight = (_pd.PaperSize.Height - _pd.Margins.Top - _pd.Margins.Bottom) * 100 / (_pd.PaperSize.Height);

                }
                catch (Exception e)
                {
                    //Default values
                    pPageWidth = 76;
                    pPageHeight = 82;
                    // The exception is logged with CreateException only, and the fixed fallback
                    // percentages are returned.
                    Bugout.CreateException(e);
                }
                return new System.Drawing.Size(pPageWidth, pPageHeight);
            }
        }
        #endregion

        #region Field
        /// <summary>
        /// Set by LoadTemplate; getFeatureNode and getNode read it, so LoadTemplate must run before
        /// either of them.
        /// </summary>
        private System.Xml.XmlDocument m_templateDoc = null;
        private LineInfo[] m_report_text = new LineInfo[500];
        private System.Drawing.Color _LineColor = Color.Gray;
        /// <summary>
        /// Per-column width as a page percentage, set by GenerateRTFReport; GenerateCommandText
        /// falls back to it when passed 0.
        /// </summary>
        private int m_ColumnWidth = 0;
        #endregion

        #region Public Property
        /// <summary>
        /// Header logo image; for the Cyvetor OEM types GenerateRTFReport places it beside the
        /// image from the logo file.
        /// </summary>
        public System.Drawing.Image OEMReportLogo = null;
        public bool AsFile { get; set; } = false;
        /// <summary>
        /// One ItemInfo per command that produced report lines; rebuilt by BuildReportData and
        /// replaced by a single item in BuildCommandData.
        /// </summary>
        public List<ItemInfo> gItemList = new List<ItemInfo>();
        /// <summary>
        /// Largest ReportLine.SegCount seen. It starts at 1 and the builders here only raise it, so
        /// it carries over between builds and serves as the divisor for m_ColumnWidth.
        /// </summary>
        public int gSegCount = 1;
        /// <summary>
        /// Set only by the PageSize getter, and false until that getter has succeeded.
        /// </summary>
        public bool IsPrinterAvailable { get; private set; } = false;
        public ReportHeader gReportHeader;
        /// <summary>
        /// Number of commands with at least one failed tolerance in the last BuildReportData call.
        /// </summary>
        public int OutOfToleranceFeatureNumbers { get; private set; } = 0;
        private NCLiteCore.Commands.Command m_CurrentCommand = null;
        #endregion

        public ReportManager()
        {
        }

        public bool AllCommandsExecuted
        {
            get
            {
                bool pAllCommandExecuted = true;
                Program pCurrProgram = ProgramsManager.GetCurrentProgram();
                // Stops at the first feature command whose report is not OK. Non-feature commands
                // are ignored, and a program with no commands yields true.
                for (int m = 0; m < pCurrProgram.CommandsCount; m++)
                {
                    Command pCmd = pCurrProgram.GetCommand(m);
                    if (pCmd.IsFeature())
                    {
                        if (!pCmd.IsReportOK())
                        {
                            pAllCommandExecuted = false;
                            break;
                        }
                    }
                }
                return pAllCommandExecuted;
            }
        }

        private LineInfo[] GenerateCommandText(NCLiteCore.Commands.Command cmd, int columnWidth)
        {
            LineInfo[] text = new LineInfo[1];
            // A width of 0 means use m_ColumnWidth, which GenerateRTFReport sets before
            // BuildTextReport calls here.
            if (columnWidth == 0) columnWidth = m_ColumnWidth;
            // The command must assign the out array, so the array created above is replaced.
            cmd.GenerateReportLines(out text, columnWidth);
            return text;
        }

        private System.Drawing.Image MergeImage(Image first, Image second, int totalWidth)
        {
            // If either image is missing, first is returned unchanged, and it may itself be null.
            if (first == null || second == null)
            {
                return first;
            }
            int firstWidth = first.Width;
            int firstHeight = first.Height;
            int secondWidth = second.Width;
            int secondHeight = second.Height;
            // The canvas takes the taller image's height, and the shorter image is centred
            // vertically.
            int totalHeight = firstHeight > secondHeight ? firstHeight : secondHeight;
            // Merges only when both widths fit side by side; otherwise first is returned alone.
            // Example: first 200x80, second 150x40, totalWidth 595 gives height 80, secondTop (80
            // - 40) / 2 = 20, and the right image drawn at x = 595 - 150 = 445.
            if (!(firstWidth + secondWidth > totalWidth))
            {
                int firstTop = firstHeight < totalHeight ? (totalHeight - firstHeight) / 2 : 0;
                int secondTop = secondHeight < totalHeight ? (totalHeight - secondHeight) / 2 : 0;
                Image img = new Bitmap(totalWidth, totalHeight);
                using (Graphics gp = Graphics.FromImage(img))
                {
                    gp.DrawImage(first, 0, firstTop);
                    // OEMReportLogo is drawn right-aligned, placed using second's width and
                    // height.
                    gp.DrawImage(OEMReportLogo, totalWidth - secondWidth, secondTop);
                }
                return img;
            }
            return first;
        }

        public string GenerateRTFReport(out string fileName,bool isDemo)
        {
            // fileName stays empty if anything throws before GetCurrentReportName, and the method
            // then returns the exception message instead of the writer's result.
            fileName = string.Empty;
            try
            {
                GlobalManager pManager = Core.get_GlobalManager();
                Utilities.Language selectedLang = Utilities.Language.GetLanguageByCode(pManager.CurrentUICulture.Name);

                // Arial by default; a Japanese UI culture switches to SHIN_UN_FONT.
                RTFFont prtfFont = RTFFont.ARIAL;
                if (selectedLang.Name == GlobalResource.StringRes.LANGUAGE_JA)
                    prtfFont = RTFFont.SHIN_UN_FONT;
                float pfFontsize = 18;

                Image imgLogo = OEMReportLogo;
                // For the Cyvetor OEM types the header logo is the logo file merged with
                // OEMReportLogo at width 595, or no logo at all when that file is missing.
                if(Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.Cyvetor || Utilities.NCGUtility.OEM == Utility.NC.Metrology.eOEMType.Cyvetor_NonCE)
                {
                    imgLogo = System.IO.File.Exists(Utilities.NCGUtility.LogoImagePath) ? MergeImage(Image.FromFile(Utilities.NCGUtility.LogoImagePath), OEMReportLogo, 595) : null;
                }

                // Must run before the column width is computed, since it raises gSegCount to the
                // widest command; the list it returns is not used here.
                BuildReportData(isDemo);
                // Example: a printable width of 76 percent with gSegCount 3 gives 76 / 3 = 25 per
                // column, by integer division.
                m_ColumnWidth = PageSizePercent.Width / gSegCount;
                RTFBuilder rbNCLite = new RTFBuilder();
                BuildTextReport(rbNCLite, prtfFont, pfFontsize, imgLogo);
                // May throw DriveNotFoundException, which the catch below turns into the returned
                // message.
                fileName = GetCurrentReportName();
                return rbNCLite.WritetoRTF(fileName);
            }
            catch (Exception e)
            {
                Bugout.CreateException(e);
                Bugout.WriteException(e);
                return e.Message;
            }
        }

        //Create the RTF document in the string builder object (rtf member)
        private void BuildTextReport(RTFBuilder rb, RTFFont font, float fontsize, Image logo)
        {
            RTFFont myFont = font;
            float myFontSize = fontsize;
            // Writes the logo, program name, measurement time, unit, spindle and optional comment,
            // then a blank line, then every command's lines in program order.
            Program pCurrProgram = ProgramsManager.GetCurrentProgram();
            int iNumCommands = pCurrProgram.CommandsCount;

            string text = Core.get_GlobalManager().MeasurementUnit.ToString();

            AddHeaderImage(rb, logo);
            string sLine = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_PROGRAM_NAME, pCurrProgram.Name);
            rb.Font(font).FontSize(fontsize).AppendLine(sLine);
            sLine = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_MEASUREMENT_TIME, 
                pCurrProgram.LastExecuteTime);
            rb.Font(font).FontSize(fontsize).AppendLine(sLine);

            sLine = string.Format(GlobalResource.StringRes.PCD_REPORT_UNIT_INFO, text);
            rb.Font(font).FontSize(fontsize).AppendLine(sLine);

            sLine = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_SPINDLE_TYPE, Core.get_GlobalManager().GetCurrentSpindleString());
            rb.Font(font).FontSize(fontsize).AppendLine(sLine);

            if (!string.IsNullOrEmpty(pCurrProgram.Comment)) rb.Font(font).FontSize(fontsize).AppendLine(pCurrProgram.Comment);
            rb.AppendLine();
            for (int i = 0; i < iNumCommands; i++)
            {
                Command pCurrCmd = pCurrProgram.GetCommand(i);
                // Passing 0 makes each command use m_ColumnWidth.
                LineInfo[] reportText = GenerateCommandText(pCurrCmd, 0);

                AddLine(rb, font, fontsize, reportText);
            }
        }

        public void BuildRunoutTextReport(RTFBuilder rb, RTFFont font, float fontsize, List<LineInfo> lineInfoList)
        {
            RTFFont myFont = font;
            float myFontSize = fontsize;
            // Writes a caller-built list of lines with the same font, size and red marking as the
            // main report.
            AddLine(rb, font, fontsize, lineInfoList.ToArray());
        }

        //Insert image into the top of RTF document using the string builder
        private void AddHeaderImage(RTFBuilder rb, Image logo)
        {
            // The logo is framed by an empty line above and one below.
            rb.AppendLine();
            rb.InsertImage(logo);
            rb.AppendLine();
        }

        //Insert text line at the end of the RTF document string builder
        private void AddLine(RTFBuilder rb, RTFFont font, float fontsize, LineInfo[] txt)
        {
            for (int i = 0; i < txt.Length; i++)
            {
                // Red holds for this line only: the builder's format lasts for one Append.
                if (txt[i].clrLevel == (int)LINE_COLOR.LC_RED)
                {
                    rb.ForeColor(Color.Red);
                }
                string text = txt[i].LineText;
                // Lines whose text is null write nothing.
                if (text != null) rb.Font(font).FontSize(fontsize).AppendLine(text);
            }
        }

        //Get the maximum line number used for the specific item (the defect information can span multiple lines)
        private int GetMaxLine(List<ReportLine> rpList)
        {
            // Returns the largest SegCount in the list, or 0 for an empty list.
            int maxline = 0;
            foreach (ReportLine rl in rpList)
            {
                if (rl.SegCount > maxline) maxline = rl.SegCount;
            }
            return maxline;
        }



        public void SetNakedReportName(string nameWithoutExtension)
        {
            // Stores the base name used by GetCurrentReportName and StatFilePath in Ask mode; a
            // non-empty name also lets GetTimeStampedName return a name.
            _reportName = nameWithoutExtension;
        }

        //Load the XML template file
        public void LoadTemplate(string fileName)
        {
            // Opened read-only with FileShare.Read, so other readers can still open the file.
            FileStream pFile = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            m_templateDoc = new System.Xml.XmlDocument();
            // A null resolver stops XmlDocument from fetching external DTDs or entities while
            // loading.
            m_templateDoc.XmlResolver = null;
            m_templateDoc.Load(pFile);
            pFile.Close();
        }

        //Get the RTFEditor.XML node that represents the specific command type from the DEA_CF format document
        private XmlNode getFeatureNode(Utility.NC.Metrology.CommandType cmdType)
        {
            // Every Template element in the document; getNode starts from the first one.
            XmlNodeList pNodes = m_templateDoc.GetElementsByTagName("Template");
            XmlNode pFeatureNode = null;

            //Use case type to the feature tag name
            switch (cmdType)
            {
                // Variants of one shape share a template: each circle ID/OD command, with or
                // without probe compensation, reads the FEAT_CIR feature.
                case Utility.NC.Metrology.CommandType.CMD_CIRCLE_ID:
                case Utility.NC.Metrology.CommandType.CMD_CIRCLE_OD:
                case Utility.NC.Metrology.CommandType.CMD_CIRCLE_ID_PROBE_COMP:
                case Utility.NC.Metrology.CommandType.CMD_CIRCLE_OD_PROBE_COMP:
                case Utility.NC.Metrology.CommandType.CMD_CIRCLE_ID_PROBE_COMP_BYTOOL:
                    pFeatureNode = getNode(Constant.FEAT_CIR, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_CONE_ID:
                case Utility.NC.Metrology.CommandType.CMD_CONE_OD:
                    pFeatureNode = getNode(Constant.FEAT_CONE, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_CORNER_INSIDE:
                case Utility.NC.Metrology.CommandType.CMD_CORNER_OUTSIDE:
                    pFeatureNode = getNode(Constant.FEAT_CORNER, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_CYLINDER_ID:
                case Utility.NC.Metrology.CommandType.CMD_CYLINDER_OD:
                case Utility.NC.Metrology.CommandType.CMD_CYLINDER_ID_MULTIPOINT_TYPE2:
                    pFeatureNode = getNode(Constant.FEAT_CYN, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_LINE_2D:
                case Utility.NC.Metrology.CommandType.CMD_LINE_3D:
                    pFeatureNode = getNode(Constant.FEAT_LIN, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_PLANE:
                    pFeatureNode = getNode(Constant.FEAT_PLN, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_POCKET:
                    pFeatureNode = getNode(Constant.FEAT_POCKET, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_POINT_2D:
                case Utility.NC.Metrology.CommandType.CMD_POINT_3D:
                case Utility.NC.Metrology.CommandType.CMD_POINT_3D_BYTOOL:
                    pFeatureNode = getNode(Constant.FEAT_PNT, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_SPHERE:
                    pFeatureNode = getNode(Constant.FEAT_SPH, pNodes);
                    break;
                // Slot commands use the FEAT_WEB template.
                case Utility.NC.Metrology.CommandType.CMD_SLOT:
                    pFeatureNode = getNode(Constant.FEAT_WEB, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_DIMENSION_ANGLEBETWEEN:
                    pFeatureNode = getNode(Constant.DIM_ANGLEBETWEEN, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_DIMENSION_DISTBETWEEN:
                    pFeatureNode = getNode(Constant.DIM_DISTBETWEEN, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_KEYWAYMEASURE:
                    pFeatureNode = getNode(Constant.FEAT_KEYWAY, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_KEYMEASURE:
                    pFeatureNode = getNode(Constant.FEAT_KEY, pNodes);
                    break;
                case Utility.NC.Metrology.CommandType.CMD_FLATMEASURE:
                    pFeatureNode = getNode(Constant.FEAT_FLAT, pNodes);
                    break;
                // Command types not listed above return null, so callers must handle a missing
                // template.
                default:
                    pFeatureNode = null;
                    break;
            }
            return pFeatureNode;
        }

        private XmlNode getNode(string pName, XmlNodeList pList)
        {
            XmlNode pNode = null;
            XmlElement eleElement = null;
            // pList comes from GetElementsByTagName("Template"), so the first element already
            // matches and the loop stops there.
            foreach (XmlNode node in pList)
            {
                eleElement = (XmlElement)node;
                if (eleElement.Name == "Template")
                {
                    break;
                }
            }
            // The XPath starts at the document root, so it finds FEATURE children of the root
            // Template element whichever element it is called on.
            XmlNodeList nodeList = eleElement.SelectNodes("/Template/FEATURE");
            foreach (XmlNode nodeTemp in nodeList)
            {
                eleElement = (XmlElement)nodeTemp;
                string type = "";
                XMLUtilities.GetAttribute(m_templateDoc, eleElement, "Type", ref type);
                // The first FEATURE whose Type equals pName wins; if none matches, null is
                // returned.
                if (type == pName)
                {
                    pNode = nodeTemp;
                    break;
                }
            }
            return pNode;
        }

        public bool IsReportAvailable
        {
            get
            {
                Program pProgram = ProgramsManager.GetCurrentProgram();
                if (pProgram != null)
                {
                    // True as soon as one CommandFeature is measured; a missing program, or one
                    // with no measured feature, gives false.
                    for (int i = 0; i < pProgram.CommandsCount; i++)
                    {
                        CommandFeature pFeatureCmd = pProgram.GetCommand(i) as CommandFeature;
                        if (pFeatureCmd != null && pFeatureCmd.IsMeasured) return true;
                    }                    
                }
                return false;
            }
        }

        private string GetTimeStampedName(bool isReport)
        {
            string strFileName = string.Empty;
            // With no base name set the result is empty, even in auto-save modes. Otherwise the
            // prefix is M- for reports and D- for data files, followed by the local time as
            // yyyyMMddHHmmss.
            if (!string.IsNullOrEmpty(_reportName))
            {
                if (isReport)
                    strFileName = $"M-{DateTime.Now.ToString("yyyyMMddHHmmss")}";
                else
                    strFileName = $"D-{DateTime.Now.ToString("yyyyMMddHHmmss")}";
            }
            return strFileName;
        }
        public string GetCurrentReportName()
        {
            GlobalManager manager = Core.get_GlobalManager();
            string reportPath = manager.ReportPath;
            // The path is passed by ref, so the USB check may rewrite it before it is tested.
            Utilities.USBUtility.CheckLorvelioUSB(ref reportPath);
            if (!Utilities.DriveUtility.IsDriveExist(reportPath))
            {
                // The message names the drive by the path's first character, which for a path that
                // starts with a drive letter is that letter.
                throw new DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, reportPath.Substring(0, 1)));
            }
            if (!Directory.Exists(reportPath))
            {
                Directory.CreateDirectory(reportPath);
            }
            // Adds a trailing backslash unless the last backslash is already the final character,
            // so a file name can be appended directly.
            if (!reportPath.LastIndexOf("\\").Equals(reportPath.Length - 1))
            {
                reportPath += "\\";
            }

            string reportName;
            // Any auto-save mode other than Ask uses a fresh timestamped name; Ask uses M- plus
            // the name from SetNakedReportName.
            if (!manager.AutoSaveTypeReport.Equals(AutoSaveType.Ask))
            {
                reportName = $"{reportPath}{GetTimeStampedName(true)}.rtf";
            }
            else
            {
                reportName = $"{reportPath}M-{_reportName}.rtf";
            }
            return reportName;
        }

        public List<LineData> BuildCommandData()
        {
            List<LineData> content = new List<LineData>();
            // With no current command the list is empty and gItemList is left as it was.
            if (m_CurrentCommand != null)
            {
                List<ReportLine> columnLineList = new List<ReportLine>();
                m_CurrentCommand.Report(out columnLineList);
                for (var i = 0; i < columnLineList.Count; i++)
                {
                    ReportLine rl = columnLineList[i];
                    // Raises gSegCount to this command's widest line; it is never lowered here.
                    gSegCount = rl.SegCount > gSegCount ? rl.SegCount : gSegCount;
                }
                if (columnLineList.Count > 0)
                {
                    ItemInfo pItemInfo = new ItemInfo();
                    pItemInfo.reportLine = new List<ReportLine>(columnLineList);

                    // gItemList is replaced by this single command's item, discarding any items
                    // from a full report build.
                    if (gItemList != null) gItemList.Clear(); else gItemList = new List<ItemInfo>();
                    gItemList.Add(pItemInfo);

                    // numOfLine is the number of report lines the command produced.
                    LineData lineData = new LineData(eDataType.eCommandItem, columnLineList, columnLineList.Count);
                    content.Add(lineData);
                }
            }
            return content;
        }

        public List<LineData> BuildReportData(bool isDemo)
        {
            // Reset at the start, so the count covers only this build.
            OutOfToleranceFeatureNumbers = 0;
            string str_Unit = Core.get_GlobalManager().ReportUnit.ToString();
            List<LineData> content = new List<LineData>();
            gItemList.Clear();
            string text;
            Program pCurrProgram = ProgramsManager.GetCurrentProgram();
            GlobalManager gManager = Core.get_GlobalManager();
            LineData lineData;

            // Velvitra reserves 4 lines for the logo block; other OEMs reserve 6.
            int numLines = (Utility.NC.Metrology.eOEMType.Velvitra == Utilities.NCGUtility.OEM) ? 4 : 6;
            // The logo entry carries the logo file path as its text and reserves a fixed number of
            // lines.
            lineData = new LineData(eDataType.eLogo, Utilities.NCGUtility.LogoImagePath, numLines);
            content.Add(lineData);

            // Demo builds put a trial-version notice above the program name.
            if (isDemo)
            {
                text = $"{string.Format(GlobalResource.StringRes.MSG_USE_TRIAL_VERSION_REPORT, Utilities.NCGUtility.OEMBehavior.ProductName())}";
                lineData = new LineData(eDataType.eName, text, 1);
                content.Add(lineData);
            }

            text = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_PROGRAM_NAME, pCurrProgram.Name);
            lineData = new LineData(eDataType.eName, text, 1);
            content.Add(lineData);

            text = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_MEASUREMENT_TIME,
                pCurrProgram.LastExecuteTime);
            lineData = new LineData(eDataType.eDateTime, text, 1);
            content.Add(lineData);

            text = string.Format(GlobalResource.StringRes.PCD_REPORT_UNIT_INFO, str_Unit);
            lineData = new LineData(eDataType.eUnit, text, 1);
            content.Add(lineData);
            text = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_STRING_SPINDLE_TYPE, Core.get_GlobalManager().GetCurrentSpindleString());
            lineData = new LineData(eDataType.eSpindle, text, 1);
            content.Add(lineData);

            if (!string.IsNullOrEmpty(pCurrProgram.Comment))
            {
                int commentLines = 1;
                text = string.Format("{0}: {1}", GlobalResource.StringRes.PCD_COMMENT, pCurrProgram.Comment);
                // Looks for the literal two-character sequence backslash-n, not real newlines.
                // Example: "Part A\nPart B" splits into 2 parts, so 2 lines are reserved; empty
                // pieces are dropped, so a trailing \n adds no line.
                if (text.Contains("\\n"))
                {
                    string[] separators = new string[] { "\\n" };
                    string[] parts = text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
                    commentLines = parts.Length;
                }
                // The entry stores the raw comment without the label; only the line count comes
                // from the labelled text.
                lineData = new LineData(eDataType.eComment, pCurrProgram.Comment, commentLines);
                content.Add(lineData);
            }
            // Two blank lines separate the header from the command items.
            lineData = new LineData(eDataType.eSpaceLine, 2);
            content.Add(lineData);

            // gItemList is rebuilt with one item per command that reports any lines.
            gItemList = new List<ItemInfo>();
            int iNumCommands = pCurrProgram.CommandsCount;
            for (int i = 0; i < iNumCommands; i++)
            {
                NCLiteCore.Commands.Command pCurrCmd = pCurrProgram.GetCommand(i);
                List<ReportLine> columnLineList = new List<ReportLine>();
                pCurrCmd.Report(out columnLineList);

                // Counted for every command, even one that produces no report lines.
                if (pCurrCmd.NumTolFailed > 0)
                {
                    OutOfToleranceFeatureNumbers++;
                }
                for (var m = 0; m < columnLineList.Count; m++)
                {
                    ReportLine rl = columnLineList[m];
                    gSegCount = rl.SegCount > gSegCount ? rl.SegCount : gSegCount;
                }
                // Commands without report lines add neither an item nor a spacing line.
                if (columnLineList.Count > 0)
                {
                    ItemInfo pItemInfo = new ItemInfo();
                    pItemInfo.reportLine = new List<ReportLine>(columnLineList);

                    gItemList.Add(pItemInfo);

                    lineData = new LineData(eDataType.eCommandItem, columnLineList, columnLineList.Count);
                    content.Add(lineData);

                    //space between command data//
                    lineData = new LineData(eDataType.eSpaceLine, 1);
                    content.Add(lineData);
                }
            }
            return content;
        }
        public string get_StatFolder()
        {
            string statFolder;
            GlobalManager gManager = Core.get_GlobalManager();
            Program CurrProg = ProgramsManager.GetCurrentProgram();
            // Resolves the statistics folder the same way GetCurrentReportName resolves the report
            // folder: USB check, drive check, folder creation and trailing backslash.
            statFolder = gManager.StatSavePath;
            Utilities.USBUtility.CheckLorvelioUSB(ref statFolder);
            if (!Utilities.DriveUtility.IsDriveExist(statFolder))
            {
                throw new System.IO.DriveNotFoundException(string.Format(GlobalResource.StringRes.MSG_DRIVE_NOT_FOUND, statFolder.Substring(0, 1)));
            }
            if (!System.IO.Directory.Exists(statFolder))
            {
                System.IO.Directory.CreateDirectory(statFolder);
            }
            if (!statFolder.LastIndexOf("\\").Equals(statFolder.Length - 1))
            {
                statFolder += "\\";
            }
            string strFilePath = statFolder + ConstantDef.PCD_QDAS_ASQDEF_XSLT;
            // When the folder lacks the XSLT file, it is copied from the XSLT folder beside the
            // entry assembly if that source exists; otherwise nothing is copied.
            if (!System.IO.File.Exists(strFilePath))
            {
                string curAppPath = Assembly.GetEntryAssembly().Location;
                string defPath = Path.GetDirectoryName(curAppPath);
                string srcPath = defPath + @"\XSLT\" + ConstantDef.PCD_QDAS_ASQDEF_XSLT;
                if (File.Exists(srcPath))
                {
                    string destPath = statFolder + ConstantDef.PCD_QDAS_ASQDEF_XSLT;
                    // File.Copy without overwrite is enough here, since the destination was just
                    // found absent.
                    File.Copy(srcPath, destPath);
                }
            }
            return statFolder;
        }
        public string get_StatCalibrationFilePath(string probeName)
        {
            // A null or empty probe name throws ArgumentException before any folder work.
            if (string.IsNullOrEmpty(probeName))
            {
                throw new ArgumentException("Probe Name Can't be Empty");
            }

            GlobalManager gManager = Core.get_GlobalManager();
            string statFolder = get_StatFolder();
            string caliFile = string.Empty;
            // get_StatFolder ends with a backslash, so this yields a Calibration subfolder path.
            string strCaliFolder = statFolder + "Calibration\\";

            if (!System.IO.Directory.Exists(strCaliFolder))
            {
                System.IO.Directory.CreateDirectory(strCaliFolder);
            }
            if (!strCaliFolder.LastIndexOf("\\").Equals(strCaliFolder.Length - 1))
            {
                strCaliFolder += "\\";
            }
            // Only the bare name is kept, with directory and extension dropped: a probe name
            // "P1.cfg" gives "P1".
            string strFileName = Path.GetFileNameWithoutExtension(probeName);
            // Non-Ask modes add a timestamp to the name; Ask mode uses the same file name for a
            // probe on every call.
            if (!gManager.AutoSaveTypeStat.Equals(AutoSaveType.Ask))
            {
                caliFile = $"{strCaliFolder}{strFileName}_{DateTime.Now.ToString("yyyyMMddHHmmss")}.xml";
            }
            else
            {
                caliFile = $"{strCaliFolder}{strFileName}.xml";
            }
            return caliFile;
        }
        // Read as a property by the callers; its getter is the get_StatFilePath() accessor.
        public string StatFilePath
        {
            get
            {
                GlobalManager gManager = Core.get_GlobalManager();
                string statFolder = get_StatFolder();
                string statFile = string.Empty;

                // Non-Ask modes use D- plus a timestamp, and Ask mode uses D- plus the base name.
                // Reading this creates the folder and may copy the XSLT file as a side effect.
                if (!gManager.AutoSaveTypeStat.Equals(AutoSaveType.Ask))
                {
                    statFile = $"{statFolder}{GetTimeStampedName(false)}.xml";
                }
                else
                {
                    statFile = statFolder + "D-" + _reportName + ".xml";
                }
                return statFile;
            }
        }
    }
}
