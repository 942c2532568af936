using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

using Garrolor.Software.NCGage.HelperLib;
using HelperLib.Constant;
using Globalization = System.Globalization;

using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.ProgramView;
using NCLiteUI.Forms.CustomControl.Counter;

using OpenTK;
using OpenTK.Graphics.OpenGL;

namespace NCLiteUI
{
    /// <summary>
    /// Base for the measurement screens. Its helpers call back onto the UI thread through this
    /// form's Invoke, so every control passed in must have been created on the same thread as this
    /// form.
    /// </summary>
    public class ancestorForm : Form
    {
        /// <summary>
        /// Used in the CreateParams of derived forms to create the window as a child of another
        /// window handle rather than as a top-level window.
        /// </summary>
        protected const int  WS_CHILD                  = 0x40000000;
        protected const int  WS_CLIPSIBLINGS           = 0x04000000;
        protected const int  WS_VISIBLE                = 0x10000000;
        //----------------------------------------------------
        public bool NeedUpdateUI
        {
            get { return m_NeedUpdateUI; }
            // Setting true runs ValidateInputs(true) at once, with messages, every time. Setting
            // false only stores the flag.
            set
            {
                m_NeedUpdateUI = value;
                if (m_NeedUpdateUI == true)
                    ValidateInputs(true);
            }
        }
        //----------------------------------------------------
        // Event used to notify that all user input fields have passed their validation tests. 
        //----------------------------------------------------
        public InvokingEventArgs eInputFieldsReady = null;
        public Invokingdelegate eLCPCheckedChanged = null;

        protected NCLiteCore.GlobalManager globalManager = NCLiteCore.Core.GlobalManager;

        public bool    Updated = false;

        public bool    m_NeedUpdateUI              = true;
        public string  m_CurrentGuideMsg           = "";
        //----------------------------------------------------
        //   For user input
        //----------------------------------------------------
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Starts true, so IsParametersReady reports ready until a derived form clears it.
        /// </summary>
        protected bool m_bIsInputFieldsReady = true;
        //----------------------------------------------------
        // For Counter View
        //----------------------------------------------------
        protected Utilities.eView m_counterView = Utilities.eView.FORMULA;
        protected bool            m_bHasCounterView = false;

        protected SMcMaster.TabSchemeProvider tabSchemeProvider;

        public ancestorForm() {    InitializeComponent();     }
        protected virtual void InitialResourceString() {}
        public virtual void CreateForm() {}
        public virtual void CheckCounterExist() {}

        public void refreshCounterView()
        {
            CounterManager counterManager = Global.get_CounterManager();
            if(counterManager != null)
            {
                counterManager.set_View(m_counterView);
                counterManager.refreshCounterSize();
            }
        }

        public bool HasCounterView { get { return m_bHasCounterView; } }

        public virtual void EnableControls(bool bEnabled) {  }
        public virtual ImageList get_ButtonImageList() { return null; }
        public virtual bool IsThereNULL(int code) { return true; }
        public virtual bool IsFeature() { return false; }
        public virtual void ClearAllInput() {}
        public virtual void ClearCalibrateDate() { }
        public virtual bool CheckNominalAvailable() { return false; }
        /// <summary>
        /// The base returns false and checks nothing, so setting NeedUpdateUI on a form that does
        /// not override this has no effect.
        /// </summary>
        public virtual bool ValidateInputs(bool bMsgRequired) { return false; }
        public virtual void LogScreen() {}
        //**********************************************
        // For Visaul Check
        //**********************************************
        protected virtual void ChangeWarningStatus(TextBox ob) { }
        //**********************************************
        // For Error Handling (Input Value)
        //**********************************************        
        protected bool IsDoubleValidForVectorAngle1(string txt)
        {
            // Accepts numeric text in the closed range -90..90. For example "90" passes and "90.5"
            // or "-91" fail. Empty or blank text fails. txt must not be null, because Trim would
            // throw.
            bool bIsValidAngle = false;

            string tempStr = txt.Trim();

            if ( tempStr != String.Empty )
            {
                if ( Global.IsValidValue(tempStr, true) == true )
                {
                    double angle = 0;
                    angle = Global.ConvertToDouble(txt);

                    if (   -90 <= angle 
                        && angle <=  90)
                        bIsValidAngle = true;
                }
            }

            return bIsValidAngle;
        }

        protected bool IsDoubleValidForVectorAngle2(string txt)
        {
            // Half-open range 0 <= angle < 360. "0" and "359.9" pass, "360" fails.
            bool bIsValidAngle = false;

            string tempStr = txt.Trim();

            if (tempStr != String.Empty)
            {
                if (Global.IsValidValue(tempStr, true) == true)
                {
                    double angle = 0;
                    angle = Global.ConvertToDouble(txt);

                    if (0 <= angle && angle < 360)
                        bIsValidAngle = true;
                }
            }

            return bIsValidAngle;
        }

        protected bool IsDoubleValid ( string txt )
        {
            // Only checks that the text is not blank and passes IsValidValue. There is no range
            // check.
            bool bIsValid = false;

            string tempStr = txt.Trim();

            if ( tempStr != String.Empty )
            {
                if (Global.IsValidValue(tempStr, true) == true)
                {
                    bIsValid = true;
                }
            }
            return bIsValid;    
        }

        protected bool IsIntValid(string txt)
        {
            // Surrounding spaces are trimmed before the IsNaturalNumber check, so " 5 " is
            // accepted.
            bool bIsValid = false;

            string tempStr = txt.Trim();

            if ( tempStr != "" )
            {
                if ( Global.IsNaturalNumber(tempStr) == true )
                {
                    bIsValid = true;
                }
            }

            return bIsValid;
        }

        protected bool IsFileNameValid(string txt)
        {
            bool bIsValid = false;

            string tempStr = txt.Trim();

            if ( tempStr != "" )
            {
                if ( Global.IsValidName(tempStr) == true )
                {
                    bIsValid = true;
                }
            }

            return bIsValid;
        }

        protected void FireMsgtoUI ( bool bValid, string warningMsg )
        {
            // Listeners receive an empty STR for a valid result. An empty warningMsg on an invalid
            // result therefore looks the same as a valid one.
            StringPassingEventArgs EventMsg = new StringPassingEventArgs();
            if ( bValid )
            {
                EventMsg.STR = String.Empty;
            }
            else
            {
                EventMsg.STR = warningMsg;                
            }

            // With no subscriber, the message only goes to the console.
            if(eInputFieldsReady != null)
                eInputFieldsReady(EventMsg);
            else
                System.Console.WriteLine("eInputFieldsReady is NULL.");

        }

        protected void triggerInputFieldsReadyEvent()
        {
            // Sends null instead of StringPassingEventArgs, so handlers of eInputFieldsReady must
            // accept a null argument.
            if (eInputFieldsReady != null)
                eInputFieldsReady(null);
        }

        public bool IsParametersReady
        {
            get { return m_bIsInputFieldsReady; }
        }
        
        public bool IsBlank ( TextBox tb )
        {
            // Non-empty text that fails IsValidValue also counts as blank. For example, "abc"
            // returns true.
            bool isEmpty = (tb.Text.Trim() == "")?true:false;
            if (!isEmpty)
            {
                if (!Global.IsValidValue(tb.Text.Trim(), true))
                    isEmpty = true;
            }
           
            return isEmpty;
        }
        public virtual void SetDefaultFocus()
        {
            Focus();
        }

        #region For thread
        private Thread thread_LoadTreeView = null;
        protected void StartTreeViewLoadingThread()
        {
            // New threads do not take the caller's culture by default, so the current UI and
            // format cultures are passed to keep parsing and resources the same as on the UI
            // thread.
            NCGThreadPool.Instance.CreateThread(ref thread_LoadTreeView, new ThreadStart(LoadTreeView), "Load treeview on the form screen", Globalization.CultureInfo.CurrentUICulture, Globalization.CultureInfo.CurrentCulture);
        }

        protected void LoadTreeView()
        {
            try
            {
                // Paired with DecrementalThread in finally, so the pool count is released even
                // when the update throws.
                NCGThreadPool.Instance.IncremetalThread();
                Bugout.LogThread("[ancestorForm]LoadTreeView");

                ProgramViewManager programViewManager = Global.get_ProgramView();
                Form f = programViewManager.get_TreeViewObj().ParentForm;
                // Updates only when the tree view sits on a form whose handle exists. Without a
                // handle there is no window to update.
                if (f != null && f.IsHandleCreated == true)
                    programViewManager.UpdateProgramTreeView();
            }
            catch (Exception e) { Bugout.CreateException(e); }
            finally { NCGThreadPool.Instance.DecrementalThread(); }
        }
        #endregion

        #region Thread for Private Function
        
        //[Thread-safe] Focus
        private delegate void callback_setfocus(Control myControl);
        /// <summary>
        /// When called from another thread, it re-enters itself through Invoke and blocks until the
        /// UI thread has set the focus.
        /// </summary>
        protected void setfocusControl(Control myControl)
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired) 
            {                
                
                callback_setfocus d = new callback_setfocus(setfocusControl); 
                this.Invoke( d, new object[] { myControl });
            } 
            else  
            {
                myControl.Focus();
            }
        }
        //[Thread-safe] Set PCD Readonly

        protected delegate void callback_enableControl(Control myControl,bool bEnabled);

        private delegate void callback_PCDControlReadOnly(PCDStarTextBox myControl,bool bEnabled);
        /// <summary>
        /// Despite the parameter name, the value goes to ReadOnly: true makes the box read-only.
        /// </summary>
        protected void SetReadOnly(PCDStarTextBox myControl, bool bEnabled) 
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired) 
            {                
                callback_PCDControlReadOnly d = new callback_PCDControlReadOnly(SetReadOnly); 
                this.Invoke( d, new object[] { myControl ,bEnabled});
            } 
            else  
            {
                myControl.ReadOnly = bEnabled;
            }
        }
        //[Thread-safe] Set Control Enable
        protected void enableControl(Control myControl,bool bEnabled) 
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired) 
            {                
                callback_enableControl d = new callback_enableControl(enableControl); 
                this.Invoke( d, new object[] { myControl ,bEnabled});
            } 
            else  
            {
                myControl.Enabled = bEnabled;
            }
        }

        /// <summary>
        /// Changes AutoCheck rather than Enabled. The button stays enabled and visible, but clicks
        /// stop changing its check state. myControl must be a RadioButton.
        /// </summary>
        protected void enableRdButton(Control myControl, bool bEnabled)
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired)
            {
                callback_enableControl d = new callback_enableControl(enableRdButton);
                this.Invoke(d, new object[] { myControl, bEnabled });
            }
            else
            {
                (myControl as RadioButton).AutoCheck = bEnabled;
            }
        }
  
        //[Thread-safe] Set the Text to the specified control
        private delegate void callback_textControl(Control myControl,string txt);
        protected void textControl(Control myControl,string txt) 
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired) 
            {                
                // Skips the call when this form is disposed, and logs Invoke failures instead of
                // throwing. A background caller never fails on a closing form; the text is just
                // not set.
                callback_textControl d = new callback_textControl(textControl); 
                if (!this.IsDisposed)
                {
                    try
                    {
                        this.Invoke(d, new object[] { myControl, txt });
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Annoying exception was caught: " + ex.Message);
                        Bugout.CreateException(ex);
                    }
                }
            } 
            else  
            {
                myControl.Text = txt;
            }
        }

        //[Thread-safe] Set the Font to the specified control
        private delegate void callback_fontControl(Control myControl, Font font);
        protected void fontControl(Control myControl, Font font)
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired)
            {
                callback_fontControl d = new callback_fontControl(fontControl);
                if (!this.IsDisposed)
                {
                    try
                    {
                        this.Invoke(d, new object[] { myControl, font });
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Annoying exception was caught: " + ex.Message);
                        Bugout.CreateException(ex);
                    }
                }
            }
            else
            {
                myControl.Font = font;
            }
        }
        private delegate void callback_textKBControl(TextBoxWithKB myControl,string txt);
        /// <summary>
        /// Writes PCDText, not Text. C# picks the overload by the static type, so a TextBoxWithKB
        /// held in a Control variable goes to the Control overload and sets Text.
        /// </summary>
        protected void textControl(TextBoxWithKB myControl,string txt) 
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired) 
            {                
                callback_textKBControl d = new callback_textKBControl(textControl); 
                if (!this.IsDisposed)
                {
                    try
                    {
                        this.Invoke(d, new object[] { myControl, txt });
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Annoying exception was caught: " + ex.Message);
                        Bugout.CreateException(ex);
                    }
                }
            } 
            else  
            {
                myControl.PCDText = txt;
            }
        }

        //[Thread-safe] Get the Text to the specified control
        private delegate string callback_getControlText(Control myControl);
        protected string getControlText(Control myControl) 
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired)
            {
                // Returns an empty string when the form is disposed or Invoke fails, so a caller
                // cannot tell an empty field from a failed read.
                string value = string.Empty;
                callback_getControlText d = new callback_getControlText(getControlText);
                if (!this.IsDisposed)
                {
                    try
                    {
                        value = this.Invoke(d, new object[] { myControl }).ToString();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Annoying exception was caught: " + ex.Message);
                        Bugout.CreateException(ex);
                    }
                }
                return value;
            } 
            else  
            {
                return myControl.Text;
            }
        }

        private delegate void callback_visibleControl(Control myControl,bool bVisible);
        protected void visibleControl(Control myControl,bool bVisible) 
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired) 
            {                
                // Invoke failures are logged, not thrown, so the visibility may stay unchanged.
                try
                {
                    callback_visibleControl d = new callback_visibleControl(visibleControl); 
                    this.Invoke(d, new object[] { myControl,bVisible});
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Annoying exception was caught: " + ex.Message);
                    Bugout.CreateException(ex);
                }
            } 
            else  
            {
                myControl.Visible = bVisible;
            }
        }

        //[Thread-safe] Set PCD the Text to the specified control
        private delegate void callback_PCDControl(PCDStarTextBox myControl,string txt);
        /// <summary>
        /// Writes PCDText. It is only chosen when the argument's static type is PCDStarTextBox.
        /// </summary>
        protected void textControl(PCDStarTextBox myControl,string txt) 
        { // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myControl.InvokeRequired) 
            {                
                callback_PCDControl d = new callback_PCDControl(textControl); 
                if (!this.IsDisposed)
                {
                    try
                    {
                        this.Invoke(d, new object[] { myControl, txt });
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("Annoying exception was caught: " + ex.Message);
                        Bugout.CreateException(ex);
                    }
                }
            } 
            else  
            {
                myControl.PCDText = txt;
            }
        }

        //[Thread-safe] Clear the specified control
        protected  void removeText(Control myControl) 
        { 
            // Clears Text. A PCDStarTextBox held as Control comes here, not to the overload that
            // clears PCDText.
            textControl(myControl, String.Empty);
        }

        //[Thread-safe] Clear the specified control
        protected void removeText(PCDStarTextBox myControl) 
        { 
            textControl(myControl, String.Empty);
        }

        private delegate void callback_checkControl(CheckBox myCheckControl,bool bChecked);
        protected void checkControl(CheckBox myCheckControl,bool bChecked) 
        { 
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (myCheckControl.InvokeRequired) 
            {                
                callback_checkControl d = new callback_checkControl(checkControl); 
                this.Invoke(d, new object[] { myCheckControl,bChecked});
            } 
            else  
            {
                // WinForms raises CheckedChanged only when the value actually changes, so setting
                // the same state fires no handler.
                myCheckControl.Checked = bChecked;
            }
        }
        private delegate void callback_bringtofront();

        //[Thread-safe]Bring Current Form Front
        public void BringFormFront() 
        { 
            // InvokeRequired required compares the thread ID of the 
            // calling thread to the thread ID of the creating thread. 
            // If these threads are different, it returns true. 
            if (this.InvokeRequired) 
            {                
                callback_bringtofront d = new callback_bringtofront(BringFormFront); 
                this.Invoke(d, new object[] { });
            } 
            else  
            {
                // Reading Handle would create the window if it did not exist yet. The check avoids
                // forcing window creation just to bring it forward.
                if ( this.IsHandleCreated == true) 
                    Global.BringToFront(this.Handle);
            }
        }
        #endregion


        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                }
            }
            base.Dispose( disposing );
        }

        #region Interface
        public delegate void InvokingObject(Object obj);
        public delegate void InvokingObjectArg(Utilities.EventArgs.UpdateWorkOffsetArgs obj);
        public delegate void InvokingBOOLArgs(bool bOkay, String errMsg);
        #endregion
        #endregion

        #region Interface Invoking
        /// <summary>
        /// Signature of eInputFieldsReady. FireMsgtoUI passes StringPassingEventArgs and
        /// triggerInputFieldsReadyEvent passes null.
        /// </summary>
        public delegate void InvokingEventArgs(System.EventArgs e);
        public delegate void Invokingdelegate();
        #endregion

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ancestorForm));
            SuspendLayout();
            // 
            // ancestorForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(11)))), ((int)(((byte)(11)))), ((int)(((byte)(11)))));
            ControlBox = false;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ancestorForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            ResumeLayout(false);

        }
    }
}
