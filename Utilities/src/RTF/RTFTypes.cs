using System;
using System.Drawing;
using System.Windows.Forms;

namespace RTF
{
    /// <summary>
    /// The fonts the reports write with; RTFBuilder puts their family names in the font table.
    /// </summary>
    public enum RTFFont
    {
        ARIAL,
        HELVETICA,
        TimesNewRoman,
        /// <summary>A font that holds the Japanese characters.</summary>
        SHIN_UN_FONT
    }

    /// <summary>Alignment of the text in a table cell.</summary>
    public enum RTFAlignment
    {
        MiddleLeft,
        MiddleCenter
    }

    /// <summary>The borders drawn around a table row or cell.</summary>
    [Flags]
    public enum RTFBorderSide
    {
        None = 0,
        Left = 1,
        Top = 2,
        Right = 4,
        Bottom = 8,
        All = Left | Top | Right | Bottom
    }

    /// <summary>
    /// One table row: its width in percent of the page width, and its height and padding in
    /// twips (1/1440 inch).
    /// </summary>
    public class RTFRowDefinition
    {
        public RTFRowDefinition(int rowWidth, RTFAlignment alignment, RTFBorderSide borderSide, int borderWidth, Color borderColor, Padding padding)
        {
            RowWidth = rowWidth;
            Alignment = alignment;
            BorderSide = borderSide;
            BorderWidth = borderWidth;
            BorderColor = borderColor;
            Padding = padding;
        }

        public int RowWidth { get; set; }
        public int RowHeight { get; set; }
        public RTFAlignment Alignment { get; set; }
        public RTFBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public Padding Padding { get; set; }
    }

    /// <summary>
    /// One cell of a table row: its width in percent of the page width, the alignment of its
    /// text and its border (width in pixels, drawn 15 twips a pixel).
    /// </summary>
    public class RTFCellDefinition
    {
        public RTFCellDefinition(int cellWidth, RTFAlignment alignment, RTFBorderSide borderSide, int borderWidth, Color borderColor, Padding padding)
        {
            CellWidth = cellWidth;
            Alignment = alignment;
            BorderSide = borderSide;
            BorderWidth = borderWidth;
            BorderColor = borderColor;
            Padding = padding;
        }

        public int CellWidth { get; set; }
        public RTFAlignment Alignment { get; set; }
        public RTFBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; }
        public Color BorderColor { get; set; }
        public Padding Padding { get; set; }
    }
}
