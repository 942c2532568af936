using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SMcMaster
{
    /// <summary>
    /// Designer-style holder of tab schemes: SetTabScheme marks a control; once the handle of a
    /// marked control is made, the outermost marked control around it is ordered by its scheme,
    /// and each marked control inside by its own.
    /// </summary>
    [ProvideProperty("TabScheme", typeof(Control))]
    public class TabSchemeProvider : Component, IExtenderProvider
    {
        private readonly Dictionary<Control, TabOrderManager.TabScheme> m_schemes = new Dictionary<Control, TabOrderManager.TabScheme>();

        public TabSchemeProvider()
        {
        }

        public TabSchemeProvider(IContainer container)
        {
            container?.Add(this);
        }

        public bool CanExtend(object extendee)
        {
            return extendee is Control;
        }

        public TabOrderManager.TabScheme GetTabScheme(Control c)
        {
            TabOrderManager.TabScheme scheme;
            return m_schemes.TryGetValue(c, out scheme) ? scheme : TabOrderManager.TabScheme.None;
        }

        public void SetTabScheme(Control c, TabOrderManager.TabScheme scheme)
        {
            if (!m_schemes.ContainsKey(c))
                c.HandleCreated += Control_HandleCreated;
            m_schemes[c] = scheme;
            if (c.IsHandleCreated)
                Apply(c);
        }

        private void Control_HandleCreated(object sender, System.EventArgs e)
        {
            Apply((Control)sender);
        }

        private void Apply(Control c)
        {
            Control root = c;
            for (Control p = c.Parent; p != null; p = p.Parent)
            {
                if (m_schemes.ContainsKey(p))
                    root = p;
            }
            TabOrderManager manager = new TabOrderManager(root);
            foreach (KeyValuePair<Control, TabOrderManager.TabScheme> entry in m_schemes)
                manager.SetSchemeForControl(entry.Key, entry.Value);
            manager.SetTabOrder(m_schemes[root]);
        }
    }
}
