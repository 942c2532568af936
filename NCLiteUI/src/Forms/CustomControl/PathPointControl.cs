using System.Windows.Forms;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// The grid of the 3-D curve's path points; the point being measured is marked by selecting
    /// its cells.
    /// </summary>
    public class PathPointControl : DataGridView
    {
        /// <summary>
        /// Selects or clears one cell; a row or column outside the grid is ignored.
        /// </summary>
        public void SelectCell(int columnIndex, int rowIndex, bool selected)
        {
            if (rowIndex < 0 || rowIndex >= Rows.Count || columnIndex < 0 || columnIndex >= Columns.Count)
                return;
            Rows[rowIndex].Cells[columnIndex].Selected = selected;
        }
    }
}
