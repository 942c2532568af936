/*
 * Represents one row of a feature report as an ordered list of text cells, plus font color, back
 * color and a line type fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Utilities
{
    public class ReportLine
    {
        /// <summary>
        /// Replaced in each constructor by a list sized to segCount. That count is only a capacity,
        /// so SegCount stays 0 until AddSegment is called.
        /// </summary>
        private List<string> Segments = new List<string>();//segment

        private Color clrLevel = Color.FromKnownColor(KnownColor.WindowText);       //font
        private Color backColor = Color.FromKnownColor(KnownColor.ActiveCaptionText);//back

        private FeatureReportLineType type = FeatureReportLineType.None;//type

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportLine(int segCount, FeatureReportLineType linetype)
        {
            Segments = new List<string>(segCount);
            type = linetype;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ReportLine(int segCount)
        {
            // This overload leaves the line type at None.
            Segments = new List<string>(segCount);
        }

        /// <summary>
        /// data count
        /// </summary>
        public int SegCount
        {
            get { return Segments.Count; }
        }

        /// <summary>
        /// add data
        /// </summary>
        public ReportLine AddSegment(string seg)
        {
            Segments.Add(seg);
            // Returning this lets calls chain, e.g. new
            // ReportLine(2).AddSegment("X").AddSegment("1.0") yields two cells.
            return this;
        }

        /// <summary>
        /// return data
        /// </summary>
        public string Segment(int i)
        {
            // An index past the end gives an empty string instead of throwing. A negative index
            // still reaches the list indexer and throws ArgumentOutOfRangeException.
            if (i < Segments.Count) return Segments[i];
            else
                return string.Empty;
        }

        /// <summary>
        /// Font color
        /// </summary>
        public Color FontColor
        {
            set
            {
                clrLevel = value;
            }
            get
            {
                return clrLevel;
            }
        }

        /// <summary>
        /// Back color
        /// </summary>
        public Color BackColor
        {
            set
            {
                backColor = value;
            }
            get
            {
                return backColor;
            }
        }

        public FeatureReportLineType LineType
        {
            get { return type; }
        }
    }
}
