using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace SMcMaster
{
    /// <summary>
    /// Sets the TabIndex of every control inside a container from where the controls stand:
    /// across first (row by row, left to right) or down first (column by column, top to bottom).
    /// A control given its own scheme orders its children by that scheme.
    /// </summary>
    public class TabOrderManager
    {
        public enum TabScheme
        {
            None = 0,
            AcrossFirst,
            DownFirst,

            // Other spellings the forms use.
            AcrossThenDown = AcrossFirst,
            AcrossFirstScheme = AcrossFirst,
            RowWise_LeftToRightOnly = AcrossFirst,
            eLeft2Right = AcrossFirst,
            AutoTabOrder = AcrossFirst,
            AutoScheme = AcrossFirst,
            ListBasedTab = AcrossFirst,
            eCustom = AcrossFirst,
            ColumnsThenRows = DownFirst,
        }

        private readonly Control m_container;
        private readonly Dictionary<Control, TabScheme> m_schemeOverrides = new Dictionary<Control, TabScheme>();

        public TabOrderManager(Control container)
        {
            m_container = container;
        }

        /// <summary>
        /// Orders the children of c, and theirs, by scheme instead of the one SetTabOrder is given.
        /// </summary>
        public void SetSchemeForControl(Control c, TabScheme scheme)
        {
            m_schemeOverrides[c] = scheme;
        }

        /// <summary>
        /// With None the tab indexes are left as they are.
        /// </summary>
        public void SetTabOrder(TabScheme scheme)
        {
            SetTabOrder(m_container, scheme);
        }

        private void SetTabOrder(Control container, TabScheme scheme)
        {
            TabScheme own;
            if (m_schemeOverrides.TryGetValue(container, out own))
                scheme = own;

            IEnumerable<Control> children = container.Controls.Cast<Control>();
            if (scheme == TabScheme.AcrossFirst)
                children = children.OrderBy(c => c.Top).ThenBy(c => c.Left);
            else if (scheme == TabScheme.DownFirst)
                children = children.OrderBy(c => c.Left).ThenBy(c => c.Top);

            int index = 0;
            foreach (Control child in children.ToList())
            {
                if (scheme != TabScheme.None)
                    child.TabIndex = index++;
                if (child.HasChildren)
                    SetTabOrder(child, scheme);
            }
        }
    }
}
