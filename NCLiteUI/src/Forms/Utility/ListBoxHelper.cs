/*
 * Paints one owner-drawn list box item. It fills the bounds with a highlight or normal back colour
 * from the shared NCStyle, draws the item's ToString text vertically centred at the given size,
 * and then draws the focus rectangle.
 */
using System;
using NCLiteUI.Schema;
using System.Windows.Forms;
using System.Drawing;

namespace NCLiteUI.Forms.Utility
{
    public class ListBoxHelper
    {
        public static void DrawItemEvent(object sender, DrawItemEventArgs e, int fontSize = 9)
		{
			bool isSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

			// Index is -1 when there is no item to draw; then only the focus rectangle is drawn.
			if (e.Index > -1)
			{
				ListBox listbox = sender as ListBox;
				Color bkColor = isSelected ? NCStyle.Instance().ExecutingItemHighlightColor : NCStyle.Instance().BackColor;

				using (SolidBrush backGroundBrush = new SolidBrush(bkColor))
				{
					e.Graphics.FillRectangle(backGroundBrush, e.Bounds);
				}

                using (Font font = new Font("Segoe UI", fontSize))
                {
                    TextRenderer.DrawText(e.Graphics, listbox.Items[e.Index].ToString(), font, e.Bounds, NCStyle.Instance().ProgramTreeForeColor,
                        TextFormatFlags.VerticalCenter);
                }
			}

			e.DrawFocusRectangle();
		}
    }
}
