using System;
using NCGageHelperLib = Garrolor.Software.NCGage.HelperLib;
using System.Linq;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>
    /// Wrappers that run control reads and writes on the thread that owns the control. The ones
    /// that take a parent check InvokeRequired on the parent and then touch myControl, so both must
    /// belong to the same UI thread.
    /// </summary>
    public static class CrossThreadUtil
    {
        /// <summary>
        /// This function handles the cross threading issue, so we will be able to change GUI of the form from
        /// any instance of the thread. Set the Enabled property on control
        /// </summary>
        public static void enableControl(Control myControl, bool bEnabled)
        {
            // Need to invoke this because we are using the controls in the thread from another thread
            if (myControl.InvokeRequired)
            {
                try
                {
                    // Invoke blocks the worker until the UI thread has run the delegate.
                    // Exceptions are logged and swallowed, so the caller cannot tell whether the
                    // change took place.
                    myControl.Invoke(new SetMethodInvoker(() => { myControl.Enabled = bEnabled; }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                    NCGageHelperLib.Bugout.CreateException(ex);
                }
            }
            else
            {
                myControl.Enabled = bEnabled;
            }
        }
        /// <summary>
        /// This function handles the cross threading issue, so we will be able to change GUI of the form from
        /// any instance of the thread
        /// </summary>
        public static void textControl(Control myControl, string txt)
        {
            // Need to invoke this because we are using the controls in the thread from another thread
            if (myControl.InvokeRequired)
            {
                try
                {

                    myControl.Invoke(new SetMethodInvoker(() => { myControl.Text = txt; }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }
            else
            {
                myControl.Text = txt;
            }
        }

        public static string getControlText(Control myControl)
        {
            string retText = string.Empty;
            if (myControl.InvokeRequired)
            {
                try
                {
                    // If the call fails it returns an empty string, which cannot be told apart
                    // from a control whose text really is empty.
                    retText = myControl.Invoke(new GetMethodInvoker((f) => { return myControl.Text; }), new object[] { myControl }) as string;
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                    retText = string.Empty;
                }
            }
            else
            {
                retText = myControl.Text;
            }
            return retText;
        }

        public static Object getComboBoxSelectedItem(Control parent, ComboBox myControl)
        {
            Object retVal;
            if (parent.InvokeRequired)
            {
                try
                {
                    // On failure this returns an empty string, not null or an item, so callers
                    // must not cast the result without checking it.
                    retVal = parent.Invoke(new GetMethodInvoker((f) => { return myControl.SelectedItem; }), new object[] { myControl });
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                    retVal = string.Empty;
                }
            }
            else
            {
                retVal = myControl.SelectedItem;
            }
            return retVal;
        }
        public static Object getComboBoxSelectedIndex(Control parent, ComboBox myControl)
        {
            Object retVal;
            if (parent.InvokeRequired)
            {
                try
                {
                    // Returns a boxed int on success but an empty string on failure, so an
                    // unchecked cast to int throws.
                    retVal = parent.Invoke(new GetMethodInvoker((f) => { return myControl.SelectedIndex; }), new object[] { myControl });
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                    retVal = string.Empty;
                }
            }
            else
            {
                retVal = myControl.SelectedIndex;
            }
            return retVal;
        }
        public static void setComboBoxSelectedItem(Control parent, ComboBox myControl, string selectedText)
        {
            if (parent.InvokeRequired)
            {
                try
                {
                    // On the invoking path this method runs again on the UI thread, so both
                    // paths compare ToString of each item.
                    parent.Invoke(new SetMethodInvoker(() => { setComboBoxSelectedItem(parent, myControl, selectedText); }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }//end
            else
            {
                int iIndex = -1;
                bool isCaught = false;

                if (myControl.Items.Count > 0)
                {
                    foreach (Object obj in myControl.Items)
                    {
                        // Starts at -1 so that the first item gets index 0. The loop stops at the
                        // first match, so with duplicate texts the first one is selected.
                        iIndex++;
                        string strConvObj = obj.ToString();
                        if (string.Equals(strConvObj, selectedText))
                        {
                            isCaught = true;
                            break;
                        }
                    }
                }
                
                // If no item matches, the current selection is left as it is.
                if(isCaught)
                    myControl.SelectedIndex = iIndex;
            }
        }
        public static void setComboBoxSelectedIndex(Control parent, ComboBox myControl, int index)
        {
            if (parent.InvokeRequired)
            {
                try
                {
                    parent.Invoke(new SetMethodInvoker(() => { myControl.SelectedIndex = index; }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }
            else
            {
                myControl.SelectedIndex = index;
            }
        }
        public static void ComboBoxAddItem(Control parent, ComboBox myControl, Object item)
        {
            if (parent.InvokeRequired)
            {
                try
                {
                    parent.Invoke(new SetMethodInvoker(() => { myControl.Items.Add(item); }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }
            else
            {
                myControl.Items.Add(item);
            }
        }
        /// <summary>
        /// This function handles the cross threading issue, so we will be able to change GUI of the form from
        /// any instance of the thread. Set the Visible property on control
        /// </summary>
        public static void visibleControl(Control myControl, bool bEnabled)
        {
            // Need to invoke this because we are using the controls in the thread from another thread
            if (myControl.InvokeRequired)
            {
                try
                {
                    myControl.Invoke(new SetMethodInvoker(() => { myControl.Visible = bEnabled; }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }
            else
            {
                myControl.Visible = bEnabled;
            }
        }
        /// <summary>
        /// This function handles the cross threading issue, so we will be able to change GUI of the form from
        /// any instance of the thread. Set the Checked property on check box
        /// </summary>
        public static void setCheckBoxControl(Control parent, CheckBox myControl, bool bChecked)
        {
            // Need to invoke this because we are using the controls in the thread from another thread
            if (parent.InvokeRequired)
            {
                try
                {
                    parent.Invoke(new SetMethodInvoker(() => { myControl.Checked = bChecked; }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }
            else
            {
                myControl.Checked = bChecked;
            }
        }
        /// <summary>
        /// This function handles the cross threading issue, so we will be able to read GUI of the form from
        /// any instance of the thread. Get the Checked property of check box
        /// </summary>
        public static bool getCheckBoxControl(Control parent, CheckBox myControl)
        {
            bool bRetVal;
            // Need to invoke this because we are using the controls in the thread from another thread
            if (parent.InvokeRequired)
            {
                try
                {
                    bRetVal = (bool)parent.Invoke(new GetMethodInvoker((f) => { return myControl.Checked; }), new object[] { myControl });
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                    // Reads as unchecked when the call fails.
                    bRetVal = false;
                }
            }
            else
            {
                bRetVal = myControl.Checked;
            }
            return bRetVal;
        }
        /// <summary>
        /// This function handles the cross threading issue, so we will be able to change GUI of the form from
        /// any instance of the thread. Set the Checked property on radio button
        /// </summary>
        public static void setRadioButtonControl(Control parent, RadioButton myControl, bool bChecked)
        {
            // Need to invoke this because we are using the controls in the thread from another thread
            if (parent.InvokeRequired)
            {
                try
                {
                    parent.Invoke(new SetMethodInvoker(() => { myControl.Checked = bChecked; }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }
            else
            {
                myControl.Checked = bChecked;
            }
        }
        /// <summary>
        /// This function handles the cross threading issue, so we will be able to read GUI of the form from
        /// any instance of the thread. Get the Checked property of radio button
        /// </summary>
        public static object getRadioButtonControl(Control parent, RadioButton myControl)
        {
            object bRetVal;
            // Need to invoke this because we are using the controls in the thread from another thread
            if (parent.InvokeRequired)
            {
                try
                {
                    // Returns a boxed bool, or a boxed false when the call fails.
                    bRetVal = parent.Invoke(new GetMethodInvoker((f) => { return myControl.Checked; }), new object[] { myControl });
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                    bRetVal = false;
                }
            }
            else
            {
                bRetVal = myControl.Checked;
            }
            return bRetVal;
        }


        /// <summary>
        /// This function handles the cross threading issue, so we will be able to change GUI of the form from
        /// any instance of the thread. Show or hide the picture box
        /// </summary>
        public static void DisplayPictureBox(PictureBox myControl, bool bEnabled)
        {
            // Need to invoke this because we are using the controls in the thread from another thread
            if (myControl.InvokeRequired)
            {
                try
                {
                    myControl.Invoke(new SetMethodInvoker(() => 
                    {
                        if (bEnabled)
                        {
                            myControl.Show();
                        }
                        else
                        {
                            myControl.Hide();
                        }
                    }));
                }
                catch (Exception ex)
                {
                    NCGageHelperLib.Bugout.CreateException(ex);
                    NCGageHelperLib.Bugout.WriteFile(NCGageHelperLib.DebugLevels.Exception, "Annoying exception was caught: {0}", ex.Message);
                }
            }
            else
            {
                if (bEnabled)
                    myControl.Show();
                else
                    myControl.Hide();
            }
        }


        /// <summary>
        /// This function handles the cross threading issue, so we will be able to change GUI of the form from
        /// any instance of the thread
        /// </summary>
        public static void textComboControl(Control myControl, string txt)
        {
            // Need to invoke this because we are using the controls in the thread from another thread
            if (myControl.InvokeRequired)
            {
                // Runs this same method again on the UI thread. Unlike the wrappers above, it has
                // no try/catch, so exceptions from Invoke reach the caller.
                callback_textControl d = new callback_textControl(textComboControl);
                myControl.Invoke(d, new object[] { myControl, txt });
            }//end
            else
            {
                // The control must be a ComboBox. Any other type yields null here and throws on
                // the next line.
                ComboBox cb = myControl as ComboBox;
                cb.SelectedItem = txt;//will change the SelectedItemChaged event
            }//end else
        }//end 


        public static void statusStripControl(Control myControl, ToolStripStatusLabel label, string txt)
        {
            if (myControl.InvokeRequired)
            {
                callback_statusStripControl d = new callback_statusStripControl(statusStripControl);
                myControl.Invoke(d, new object[] { myControl, label, txt });
            }
            else
            {
                label.Text = txt;
            }
        }//end 

        public static void radioButtonControl(Control myControl, bool bChecked)
        {
            if (myControl.InvokeRequired)
            {
                callback_radioButtonControl d = new callback_radioButtonControl(radioButtonControl);
                myControl.Invoke(d, new object[] { myControl, bChecked });
            }
            else
            {
                // The control must be a RadioButton. Any other type gives null and throws.
                RadioButton rb = myControl as RadioButton;
                rb.Checked = bChecked;
            }//end
        }//end

        public static void buttonControl(Control myControl, bool bEnabled)
        {
            if (myControl.InvokeRequired)
            {
                callback_buttonControl d = new callback_buttonControl(buttonControl);
                myControl.Invoke(d, new object[] { myControl, bEnabled });
            }
            else
            {
                // The control must be a Button. Any other type gives null and throws.
                Button button = myControl as Button;
                button.Enabled = bEnabled;
            }//end
        }//end 
        //=====================================================
        public static string returnText(Control myControl)
        {
            if (myControl.InvokeRequired)
            {
                callback_returnText d = new callback_returnText(returnText);
                // ToString on the result throws if the delegate returns null.
                return myControl.Invoke(d, new object[] { myControl }).ToString();
            }//end
            else
            {
                return myControl.Text;
            }//end else
        }//end 

        public static string returnComboText(Control myControl)
        {
            if (myControl.InvokeRequired)
            {
                callback_returnText d = new callback_returnText(returnComboText);
                return myControl.Invoke(d, new object[] { myControl }).ToString();
            }//end
            else
            {
                string temp = string.Empty;
                // If myControl is not a ComboBox, the cast gives null and this line throws.
                if ((myControl as ComboBox).Text != null)
                {
                    temp = (myControl as ComboBox).Text;
                }

                return temp;
            }//end else
        }//end 

        #region Delegates

        private delegate void callback_buttonControl(Control myControl, bool bEnabled);
  
        private delegate void callback_radioButtonControl(Control myControl, bool bChecked);

        private delegate string callback_returnText(Control myControl);

        private delegate void callback_statusStripControl(Control myControl, ToolStripStatusLabel lbl, string txt);

        private delegate void callback_textControl(Control myControl, string txt);

        #endregion
        
    }//end
}//end
