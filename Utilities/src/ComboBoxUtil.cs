/*
 * Turns a combo box into an owner-drawn list with fixed 25-pixel rows, bound to a list of strings
 * or of Language items. Each method sets the draw mode, binds the list as the data source and
 * attaches a measure handler and a draw handler. The draw handler writes each item's text
 * left-aligned and vertically centred.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Utilities
{
    public static class ComboBoxUtil
    {
        /// <summary>
        /// comboBox1.ChangeItemHeight(new List<string>{"manual", "automatic"});   //example
        /// </summary>
		public static void ChangeItemHeight(this ComboBox box, List<string> data)
		{
            box.DrawMode = DrawMode.OwnerDrawVariable;
            box.DataSource = data;
            box.MeasureItem += (sender, e) => { e.ItemHeight = 25; }; 
            box.DrawItem += (sender, e) =>
            {
                // Index is -1 when there is no item to draw, for example when the list is empty.
                // This check returns before drawing, so data is never read out of range.
                if (e.Index < 0 || e.Index >= data.Count)
                    return;
                e.DrawBackground();
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Near;
                e.Graphics.DrawString(data[e.Index], box.Font, new SolidBrush(e.ForeColor), new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), sf);
                e.DrawFocusRectangle();
            };
          
		}

        public static void ChangeLanguageItemHeight(this ComboBox box, List<Language> data)
        {
            box.DrawMode = DrawMode.OwnerDrawVariable;
            box.DataSource = data;
            box.MeasureItem += (sender, e) => { e.ItemHeight = 25; };
            box.DrawItem += (sender, e) =>
            {
                if (e.Index < 0 || e.Index >= data.Count)
                    return;
                e.DrawBackground();
                StringFormat sf = new StringFormat();
                sf.LineAlignment = StringAlignment.Center;
                sf.Alignment = StringAlignment.Near;
                // Only the Name of each Language is shown. The text comes from the data list
                // captured by the handler, not from box.Items.
                e.Graphics.DrawString(data[e.Index].Name, box.Font, new SolidBrush(e.ForeColor), new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), sf);
                e.DrawFocusRectangle();
            };

        }
	}
}
