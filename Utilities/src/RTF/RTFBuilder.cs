using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;

namespace RTF
{
    /// <summary>
    /// Writes rich text piece by piece. The format set by Font, FontSize, FontStyle and ForeColor
    /// holds for the next Append only (the callers set it before each piece). A builder for
    /// one table cell (from EnumerateCells) shares the font and colour tables of its document.
    /// </summary>
    public abstract class RTFBuilderbase
    {
        protected const float DefaultFontSize = 10f;
        protected readonly StringBuilder m_body = new StringBuilder();
        protected readonly List<RTFFont> m_fonts;
        protected readonly List<Color> m_colors;
        private RTFFont m_font = RTFFont.ARIAL;
        private float m_fontSize = DefaultFontSize;
        private FontStyle m_fontStyle = System.Drawing.FontStyle.Regular;
        private Color m_foreColor = Color.Empty;

        protected RTFBuilderbase(List<RTFFont> fonts, List<Color> colors)
        {
            m_fonts = fonts;
            m_colors = colors;
        }

        public RTFBuilderbase Font(RTFFont font)
        {
            m_font = font;
            return this;
        }

        /// <summary>Size in points.</summary>
        public RTFBuilderbase FontSize(float size)
        {
            m_fontSize = size;
            return this;
        }

        public RTFBuilderbase FontStyle(FontStyle style)
        {
            m_fontStyle = style;
            return this;
        }

        public RTFBuilderbase ForeColor(Color color)
        {
            m_foreColor = color;
            return this;
        }

        public RTFBuilderbase Append(string text)
        {
            m_body.Append('{').Append(FormatCodes()).Append(' ').Append(Escape(text)).Append('}');
            ResetFormat();
            return this;
        }

        public RTFBuilderbase AppendLine(string text)
        {
            Append(text);
            return AppendLine();
        }

        public RTFBuilderbase AppendLine()
        {
            m_body.Append("\\line\r\n");
            return this;
        }

        public RTFBuilderbase AppendPara()
        {
            m_body.Append("\\par\r\n");
            return this;
        }

        /// <summary>Back to the plain format, and out of any table.</summary>
        public RTFBuilderbase Reset()
        {
            ResetFormat();
            m_body.Append("\\pard\\plain\r\n");
            return this;
        }

        private void ResetFormat()
        {
            m_font = RTFFont.ARIAL;
            m_fontSize = DefaultFontSize;
            m_fontStyle = System.Drawing.FontStyle.Regular;
            m_foreColor = Color.Empty;
        }

        /// <summary>Puts the picture in as PNG at its own size; nothing for no picture.</summary>
        public RTFBuilderbase InsertImage(Image image)
        {
            if (image == null)
                return this;
            byte[] png;
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            float dpiX = image.HorizontalResolution > 0 ? image.HorizontalResolution : 96f;
            float dpiY = image.VerticalResolution > 0 ? image.VerticalResolution : 96f;
            m_body.AppendFormat(CultureInfo.InvariantCulture, "{{\\pict\\pngblip\\picw{0}\\pich{1}\\picwgoal{2}\\pichgoal{3}\r\n",
                image.Width, image.Height, (int)(image.Width * 1440 / dpiX), (int)(image.Height * 1440 / dpiY));
            for (int i = 0; i < png.Length; i++)
            {
                m_body.Append(png[i].ToString("x2"));
                if (i % 64 == 63)
                    m_body.Append("\r\n");
            }
            m_body.Append("}");
            return this;
        }

        protected string FormatCodes()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("\\f").Append(IndexOf(m_fonts, m_font));
            sb.Append("\\fs").Append((int)Math.Round(m_fontSize * 2));
            if (!m_foreColor.IsEmpty)
                sb.Append("\\cf").Append(IndexOf(m_colors, m_foreColor) + 1);
            if ((m_fontStyle & System.Drawing.FontStyle.Bold) != 0) sb.Append("\\b");
            if ((m_fontStyle & System.Drawing.FontStyle.Italic) != 0) sb.Append("\\i");
            if ((m_fontStyle & System.Drawing.FontStyle.Underline) != 0) sb.Append("\\ul");
            if ((m_fontStyle & System.Drawing.FontStyle.Strikeout) != 0) sb.Append("\\strike");
            return sb.ToString();
        }

        /// <summary>Index in the shared table, adding the entry the first time it is used.</summary>
        protected static int IndexOf<T>(List<T> table, T item)
        {
            int i = table.IndexOf(item);
            if (i < 0)
            {
                table.Add(item);
                i = table.Count - 1;
            }
            return i;
        }

        protected static string Escape(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;
            StringBuilder sb = new StringBuilder();
            foreach (char c in text)
            {
                if (c == '\\' || c == '{' || c == '}')
                    sb.Append('\\').Append(c);
                else if (c == '\n')
                    sb.Append("\\line ");
                else if (c == '\r')
                    continue;
                else if (c == '\t')
                    sb.Append("\\tab ");
                else if (c > 127)
                    sb.Append("\\u").Append((int)(short)c).Append('?');
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        internal string Body
        {
            get { return m_body.ToString(); }
        }
    }

    /// <summary>
    /// An RTF document: text, pictures and bordered table rows, written to a file by WritetoRTF
    /// or handed out whole by ToString.
    /// </summary>
    public class RTFBuilder : RTFBuilderbase
    {
        /// <summary>Page size and margins in twips; US letter portrait until set.</summary>
        private int m_pageWidth = 12240, m_pageHeight = 15840;
        private int m_marginLeft = 1440, m_marginRight = 1440, m_marginTop = 1440, m_marginBottom = 1440;
        private bool m_landscape = false;

        public RTFBuilder()
            : base(new List<RTFFont>(), new List<Color>())
        {
        }

        /// <summary>Page width, height and margins in twips (1/1440 inch).</summary>
        public void SetPageLandscape(bool landscape, int pageWidth, int pageHeight, int leftMargin, int rightMargin, int topMargin, int bottomMargin)
        {
            m_landscape = landscape;
            m_pageWidth = pageWidth;
            m_pageHeight = pageHeight;
            m_marginLeft = leftMargin;
            m_marginRight = rightMargin;
            m_marginTop = topMargin;
            m_marginBottom = bottomMargin;
        }

        /// <summary>
        /// Writes one table row and hands out a builder for each cell in turn; what the caller
        /// appends to it becomes the cell's text. Widths are percent of the page width.
        /// </summary>
        public IEnumerable<RTFBuilderbase> EnumerateCells(RTFRowDefinition row, RTFCellDefinition[] cells)
        {
            StringBuilder sb = new StringBuilder("\\trowd");
            Padding(sb, "\\trpadd", row.Padding, "\\trpaddf", 3);
            if (row.RowHeight > 0)
                sb.Append("\\trrh").Append(row.RowHeight);
            Borders(sb, "\\trbrdr", row.BorderSide, row.BorderWidth, row.BorderColor);
            int right = 0;
            foreach (RTFCellDefinition cell in cells)
            {
                Borders(sb, "\\clbrdr", cell.BorderSide, cell.BorderWidth, cell.BorderColor);
                Padding(sb, "\\clpad", cell.Padding, "\\clpadf", 3);
                sb.Append("\\clvertalc");
                right += cell.CellWidth * m_pageWidth / 100;
                sb.Append("\\cellx").Append(right);
            }
            m_body.Append(sb).Append("\r\n");
            foreach (RTFCellDefinition cell in cells)
            {
                RTFCellBuilder cb = new RTFCellBuilder(m_fonts, m_colors);
                yield return cb;
                m_body.Append("\\pard\\intbl").Append(cell.Alignment == RTFAlignment.MiddleCenter ? "\\qc" : "\\ql")
                      .Append(' ').Append(cb.Body).Append("\\cell\r\n");
            }
            m_body.Append("\\row\r\n");
        }

        public override string ToString()
        {
            StringBuilder doc = new StringBuilder("{\\rtf1\\ansi\\ansicpg1252\\deff0\\uc1\r\n{\\fonttbl");
            // The font table is written last-minute, so every font used by any part is in it.
            string body = Body;
            for (int i = 0; i < m_fonts.Count; i++)
            {
                doc.Append("{\\f").Append(i).Append(FontEntry(m_fonts[i])).Append(";}");
            }
            doc.Append("}\r\n{\\colortbl ;");
            foreach (Color c in m_colors)
                doc.AppendFormat("\\red{0}\\green{1}\\blue{2};", c.R, c.G, c.B);
            doc.Append("}\r\n");
            doc.AppendFormat("\\paperw{0}\\paperh{1}\\margl{2}\\margr{3}\\margt{4}\\margb{5}", m_pageWidth, m_pageHeight,
                m_marginLeft, m_marginRight, m_marginTop, m_marginBottom);
            if (m_landscape)
                doc.Append("\\landscape");
            doc.Append("\r\n").Append(body).Append("}");
            return doc.ToString();
        }

        /// <summary>Writes the document; returns an empty string, or the error when it fails.</summary>
        public string WritetoRTF(string fileName)
        {
            try
            {
                File.WriteAllText(fileName, ToString(), Encoding.ASCII);
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        private static string FontEntry(RTFFont font)
        {
            switch (font)
            {
                case RTFFont.HELVETICA: return "\\fswiss Helvetica";
                case RTFFont.TimesNewRoman: return "\\froman Times New Roman";
                case RTFFont.SHIN_UN_FONT: return "\\fnil\\fcharset128 MS Gothic";
                default: return "\\fswiss Arial";
            }
        }

        private void Borders(StringBuilder sb, string prefix, RTFBorderSide sides, int width, Color color)
        {
            int colorIndex = IndexOf(m_colors, color) + 1;
            string[] names = { "l", "t", "r", "b" };
            RTFBorderSide[] flags = { RTFBorderSide.Left, RTFBorderSide.Top, RTFBorderSide.Right, RTFBorderSide.Bottom };
            for (int i = 0; i < 4; i++)
            {
                if ((sides & flags[i]) != 0)
                    sb.Append(prefix).Append(names[i]).Append("\\brdrs\\brdrw").Append(width * 15).Append("\\brdrcf").Append(colorIndex);
            }
        }

        private static void Padding(StringBuilder sb, string prefix, System.Windows.Forms.Padding padding, string unitPrefix, int twipsUnit)
        {
            string[] names = { "l", "t", "r", "b" };
            int[] values = { padding.Left, padding.Top, padding.Right, padding.Bottom };
            for (int i = 0; i < 4; i++)
            {
                if (values[i] > 0)
                    sb.Append(prefix).Append(names[i]).Append(values[i]).Append(unitPrefix).Append(names[i]).Append(twipsUnit);
            }
        }

        /// <summary>The text of one table cell.</summary>
        private class RTFCellBuilder : RTFBuilderbase
        {
            public RTFCellBuilder(List<RTFFont> fonts, List<Color> colors)
                : base(fonts, colors)
            {
            }
        }
    }
}
