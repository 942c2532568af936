using System.Windows.Forms;
using NCLiteCore;

namespace NCLiteUI.Forms.CustomControl
{
    /// <summary>
    /// Base of the composite entry controls of the setup screens; values are shown and read
    /// through the global unit settings.
    /// </summary>
    public class BaseControl : UserControl
    {
        protected GlobalManager globalManager = Core.GlobalManager;

        protected string FormatValue(double value, Utilities.ConvertType type)
        {
            return globalManager != null ? globalManager.FormatValue(value, false, type) : value.ToString();
        }

        protected double ReadValue(string text, Utilities.ConvertType type)
        {
            double value = Global.ConvertToDouble(text);
            return globalManager != null ? globalManager.FormatValue(value, type) : value;
        }
    }
}
