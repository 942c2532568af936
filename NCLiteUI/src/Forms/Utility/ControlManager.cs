/*
 * Sets Text, PCDText or Enabled on WinForms controls from any thread. When InvokeRequired is true,
 * each method calls itself again through Invoke on the control's thread, using a private delegate
 * with the same signature. When it is false, it sets the property directly. The marshalling is
 * skipped once the target control is disposed.
 */
namespace NCLiteUI.Forms.Utility
{
    using NCLiteUI.Forms.CustomControl;
    using System;
    using System.Windows.Forms;

    public static class ControlManager
    {
        /// <summary>
        /// Marshals through parent rather than through the box: InvokeRequired is read from
        /// myControl, but IsDisposed and Invoke use parent. An exception from Invoke is written to
        /// the console and to Bugout.CreateException, and is not rethrown.
        /// </summary>
        public static void textControl(Control parent, PCDStarTextBox myControl, string txt)
        {
            if (myControl.InvokeRequired)
            {
                callback_PCDControl method = new callback_PCDControl(ControlManager.textControl);
                if (!parent.IsDisposed)
                {
                    try
                    {
                        parent.Invoke(method, new object[] { parent, myControl, txt });
                    }
                    catch (Exception exception)
                    {
                        Console.WriteLine("Annoying exception was caught: " + exception.Message);
                        Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(exception);
                    }
                }
            }
            else
            {
                myControl.PCDText = txt;
            }
        }
        /// <summary>
        /// The delegate signature must match the overload above, so that Invoke re-enters it with
        /// the same three arguments.
        /// </summary>
        private delegate void callback_PCDControl(Control parent, PCDStarTextBox myControl, string txt);

        /// <summary>
        /// Sets Text on the control's own thread.
        /// </summary>
        public static void textControl(Control myControl, string txt)
        {
            // Unlike the PCDStarTextBox overload, an exception thrown by Invoke here reaches the
            // caller.
            if (myControl.InvokeRequired)
            {
                if (!myControl.IsDisposed)
                    myControl.Invoke(new callback_Control(ControlManager.textControl), new object[] { myControl, txt });
            }
            else
            {
                myControl.Text = txt;
            }
        }
        private delegate void callback_Control(Control myControl, string txt);

        /// <summary>
        /// Enables or disables the control on its own thread.
        /// </summary>
        public static void enableControl(Control myControl, bool bEnabled)
        {
            if (myControl.InvokeRequired)
            {
                if (!myControl.IsDisposed)
                    myControl.Invoke(new callback_enableControl(ControlManager.enableControl), new object[] { myControl, bEnabled });
            }
            else
            {
                myControl.Enabled = bEnabled;
            }
        }
        private delegate void callback_enableControl(Control myControl, bool bEnabled);

        private delegate void callback_PCDControlReadOnly(PCDStarTextBox myControl, bool bEnabled);
    }
}
