/*
 * Declares state fields for the partial BaseConfigTool form. The static fields exist once per
 * process, so every instance of any form derived from it reads and writes the same values. Only
 * the memory type field is held per instance.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using CtrlrInterface;
using Utilities;
using System.IO.Compression;
using GlobalResource;

namespace NCGAGE_ConfigTool.BaseControl
{
    public abstract partial class BaseConfigTool : Form
    {

        #region USB Controllers

        private static USBData _US0HW = new USBData();
        private static USBData _US1HW = new USBData();

        #endregion
        
        #region Card Offset Adjutst for Single Point Calibration

        private static int delta = 5;

        #endregion

        #region Input Text

        private static string m_InputText = "";

        #endregion

        #region Read Machine

        /// <summary>
        /// The tool offset memory type last read from the machine.
        /// </summary>
        private MemoryType m_MemoryType;

        #endregion

    }
}
