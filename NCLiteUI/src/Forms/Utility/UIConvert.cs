/*
 * Converts between the text of X/Y/Z entry boxes and internal doubles. Strings pass through
 * Global.ConvertToDouble and then GlobalManager.FormatValue with the given ConvertType. Doubles go
 * back through the string-producing FormatValue overload and are written into PCDStarTextBox
 * controls by ControlManager.textControl, together with their parent.
 */
using System;
using System.Windows.Forms;
using NCLiteCore;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using NCLiteUI.Forms.CustomControl;

namespace NCLiteUI.Forms.Utility
{
    public class UIConvert
    {
        /// <summary>
        /// Read once when the converter is created, so every call uses the manager Core held at
        /// that moment.
        /// </summary>
        GlobalManager globalManager = Core.GlobalManager;

        #region double[] <--> string[]
        public UIConvert()
        {

        }

        // UI string values to double
        public double[] FormatUIStringToInsideVaule(String xs, String ys, String zs, ConvertType convType)
        {
            double[] fValue = new double[3];

            // 1.format input ui string double values 
            fValue[0] = globalManager.FormatValue(Global.ConvertToDouble(xs), convType);
            fValue[1] = globalManager.FormatValue(Global.ConvertToDouble(ys), convType);
            fValue[2] = globalManager.FormatValue(Global.ConvertToDouble(zs), convType);

            return fValue;
        }


        // PCD value to UI values
        public void SetUIbyInisideVaule(double[] value, Control parent, PCDStarTextBox xc, PCDStarTextBox yc, PCDStarTextBox zc, ConvertType convType)
        {
            // value needs at least three elements, or an IndexOutOfRangeException is raised; index
            // 0 goes to xc, 1 to yc and 2 to zc.
            ControlManager.textControl(parent, xc, globalManager.FormatValue(value[0], true, convType));
            ControlManager.textControl(parent, yc, globalManager.FormatValue(value[1], true, convType));
            ControlManager.textControl(parent, zc, globalManager.FormatValue(value[2], true, convType));
        }

        // UI string value to double
        public double FormatUIStringToInsideVaule(String xs, ConvertType convType)
        {
            double fValue = 0;

            // 1.format input ui string double values 
            fValue = globalManager.FormatValue(Global.ConvertToDouble(xs), convType);

            return fValue;
        }


        // PCD value to UI values
        public void SetUIbyInisideVaule(double value, Control parent, PCDStarTextBox xc, ConvertType convType)
        {
            // The single-value overload follows the same path for one box.
            ControlManager.textControl(parent, xc, globalManager.FormatValue(value, true, convType));
        }
        #endregion
    }
}
