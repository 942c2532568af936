/*
 * Builds a row of numbered function buttons at the bottom of a WinForms form, with navigator
 * buttons on either side and a connection-status picture, and turns mouse clicks and F-key presses
 * into calls of the public ScreenTriggerEvent delegate. The abstract ScreenLayoutTemplate owns the
 * shared state: the ToolStripEx that holds the buttons, the list of CustomizedButton navigators,
 * the status PictureBox and a thread-level Win32 keyboard hook. Its public setters find a button
 * by its numeric Tag and marshal the change onto the strip's UI thread, waiting for it to finish.
 * ScreenPelvavel10B supplies a ten-button layout. Its constructor installs the hook, and its
 * CreateScreenLayout must run before the button, navigator and status helpers are used, since they
 * read the controls it creates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Garrolor.Software.NCGage.HelperLib;
using System.Runtime.InteropServices;
using System.Threading;


namespace NCLiteUI
{
    /// <summary>
    /// Base for screen layouts: subclasses set the layout fields in their constructor, fill
    /// HookedKeys, build the controls in CreateScreenLayout and override CatchKeyDown to map hooked
    /// keys to triggers.
    /// </summary>
    public abstract class ScreenLayoutTemplate
    {
        /// <summary>
        /// Layout description written by subclass constructors and read back only through the
        /// read-only properties below; nothing in the base class changes these values after their
        /// initializers.
        /// </summary>
        protected int m_NumberofKeys;
        protected bool m_bUseCycleLeft = false;
        protected bool m_bUseCycleRight = false;
        protected int m_groupedStartIndex;
        protected bool m_bHelpDefined = false;
        protected bool m_bLastKeysReserved = false;
        protected int m_iHelpPos = 0;
        protected int m_iReservedKeys = 0;
        /// <summary>
        /// Recreated on every CreateScreenLayout call, together with its own component container.
        /// </summary>
        protected ToolTip m_ButtonToolTips;
        /// <summary>
        /// Status picture; CreateConnectionImage sizes its images to this box, so the box must
        /// exist before UpdateConnectionStatus is called.
        /// </summary>
        protected PictureBox pb_machineStatus = null;
        /// <summary>
        /// Holds the function buttons; every helper below identifies a button by converting its Tag
        /// to an int, and ScreenPelvavel10B gives tags from 1 upward.
        /// </summary>
        protected ToolStripEx m_btntoolstrip; 
        /// <summary>
        /// Delegate types that match the setters' signatures, so the setters can be queued with
        /// Control.BeginInvoke or Invoke onto the strip's creating thread.
        /// </summary>
        protected delegate void InvokeDelegateIndexByImg(int index, Image img);
        protected delegate void RefreshButtonsCallback();
        protected delegate void ToolTipButtonByIndexCallback(int index, string tooltiptxt);
        protected delegate void EnableButtonByIndexCallback(int index, bool bEnabled);
        protected delegate void EnableButtonCallback(bool bEnabled);
        /// <summary>
        /// Navigator buttons looked up by their KeyWords string; stays null until
        /// CreateScreenLayout creates it, so the search helpers need a layout to have been built
        /// first.
        /// </summary>
        protected System.Collections.Generic.List<CustomizedButton> m_customizedButtons = null;

        /// <summary>
        /// Called with the kind of trigger and a key number: 0 for the navigator triggers, and the
        /// button's Tag number for function triggers in ScreenPelvavel10B. No caller here reads the
        /// returned bool.
        /// </summary>
        public delegate bool ScreenTrigger(ScreenTriggerType triggertype, int keyNumber);
        public ScreenTrigger ScreenTriggerEvent;
        #region keyboardHook
        //////////////////////////////////////////////////////////////////////
        ////////// Hook keyboard ///////
        //参考自：http://msdn.microsoft.com/en-us/library/ms644993.aspx
        [DllImport("user32.dll")]
        private static extern IntPtr SetWindowsHookEx(int idHook, keyboardHookProc callback, IntPtr hInstance, int threadId);
        [DllImport("user32.dll")]
        private static extern bool UnhookWindowsHookEx(IntPtr hInstance);
        [DllImport("user32.dll")]
        private static extern int CallNextHookEx(IntPtr idHook, int nCode, int wParam, int lParam);
        [DllImport("kernel32.dll")]
        private static extern IntPtr LoadLibrary(string lpFileName);
        [DllImport("kernel32.dll")]
        private static extern int GetCurrentThreadId();
        /// <summary>
        /// Managed form of the native hook callback; its three ints receive the hook code, the
        /// virtual-key code and the packed keystroke flags.
        /// </summary>
        public delegate int keyboardHookProc(int code, int wParam, int lParam);
        /// <summary>
        /// Win32 hook id WH_KEYBOARD; combined with a thread id in hook(), the hook only sees
        /// keystrokes taken from that thread's message queue.
        /// </summary>
        const int WH_KEYBOARD = 2;
        const int WM_KEY_F1 = 0x70;
        const int WM_KEY_F12 = 0x81;
        /// <summary>
        /// Not a message id but a mask over lParam: it keeps the repeat count (bits 0-15), the
        /// previous-state bit 30 and the transition bit 31. hookProc compares the masked value with
        /// 1. That only holds for a first key-down with a repeat count of one, so auto-repeats and
        /// key releases are ignored.
        /// </summary>
        const uint WM_KEYDOWN = 0xC000FFFF;
        const int WM_KEY_PGUP = 33;//PAGE UP
        const int WM_KEY_PGDOWN = 34;//PAGE DOWN
        /// <summary>
        /// Handle returned by SetWindowsHookEx; it is passed to CallNextHookEx and
        /// UnhookWindowsHookEx.
        /// </summary>
        IntPtr hhook = IntPtr.Zero;
        /// <summary>
        /// Keeps the hook delegate referenced from managed code while the hook is installed. The
        /// native side holds only a function pointer, which does not stop the garbage collector
        /// from collecting the delegate.
        /// </summary>
        keyboardHookProc myhookProc;
        //
        protected System.Collections.Generic.List<Keys> HookedKeys = new System.Collections.Generic.List<Keys>();
        //
        #endregion //keyboardHook
        public int NumberofButtons
        {
            get
            {
                return m_NumberofKeys;
            }
        }
        public bool UseCycleLeft
        {
            get { return m_bUseCycleLeft; }
        }
        public bool UseCycleRight
        {
            get { return m_bUseCycleRight; }
        }
        //
        public bool HelpDefined
        {
            get { return m_bHelpDefined; }
        }
        //
        public int HelpPosition
        {
            get { return m_iHelpPos; }
        }
        //
        public bool LastKeysReserved
        {
            get { return m_bLastKeysReserved; }
        }
        //
        public int NumberOfKeysReserved
        {
            get { return m_iReservedKeys; }
        }
        //
        public int GroupStartIndex
        {
            get { return m_groupedStartIndex; }
        }
        //
        private bool bEnter = false;
        /// <summary>
        /// bEnter, bCompleted and iEnterKeyValue track the key whose CatchKeyDown call is in
        /// progress, so hookProc can drop a second press of that key that arrives before the call
        /// returns.
        /// </summary>
        private bool bCompleted = false;
        private int iEnterKeyValue = 0;
        //
        //

        // Create the screen layout
        public abstract void CreateScreenLayout(ref Form mainfrm);
        
        /// <summary>
        /// Callable from any thread. A worker thread re-enters this method on the strip's thread
        /// and blocks on EndInvoke until it has run; on the strip's thread the image is applied by
        /// SetButtonImage. Any exception is passed to Bugout.WriteException instead of reaching the
        /// caller.
        /// </summary>
        public void SetScreenButtonImage(int index, Image img)
        {
            try
            {
                if (m_btntoolstrip.InvokeRequired)
                {
                    IAsyncResult result = m_btntoolstrip.BeginInvoke(new InvokeDelegateIndexByImg(SetScreenButtonImage), new object[] { index, img });
                    m_btntoolstrip.EndInvoke(result);
                    return;
                }
                // BeginInvoke needs a window handle. Without one the image is set directly, and
                // the call gives up silently if the strip is being disposed.
                if (!m_btntoolstrip.IsHandleCreated)
                {
                    if (m_btntoolstrip.Disposing || m_btntoolstrip.IsDisposed)
                    {
                        return;
                    }
                    SetButtonImage(index, img);
                    return;
                }
                IAsyncResult result1 = m_btntoolstrip.BeginInvoke(new InvokeDelegateIndexByImg(SetButtonImage), new object[] { index, img });
                m_btntoolstrip.EndInvoke(result1);
            }
            catch (Exception exception)
            {
                Bugout.WriteException(exception);
            }
        }
        /// <summary>
        /// Same marshalling idea as SetScreenButtonImage. Off the UI thread, however, it first
        /// loops until the strip has a handle, and returns early if the strip is being disposed. It
        /// has no try/catch, so exceptions reach the caller.
        /// </summary>
        public void SetScreenButtonTooltip(int index, string tip)
        {
            if (m_btntoolstrip.InvokeRequired)
            {
                while (!m_btntoolstrip.IsHandleCreated)
                {
                    if (m_btntoolstrip.Disposing || m_btntoolstrip.IsDisposed)
                    {
                        return;
                    }
                }
                IAsyncResult result = m_btntoolstrip.BeginInvoke(new ToolTipButtonByIndexCallback(SetScreenButtonTooltip), new object[] { index, tip });
                m_btntoolstrip.EndInvoke(result);
            }
            else
            {
                IAsyncResult result1 = m_btntoolstrip.BeginInvoke(new ToolTipButtonByIndexCallback(SetButtonTooltip), new object[] { index, tip });
                m_btntoolstrip.EndInvoke(result1);
            }
        }
        /// <summary>
        /// Follows the same three paths as SetScreenButtonImage: re-enter on the strip's thread,
        /// set directly when no handle exists yet, or queue EnableButton and wait for it.
        /// </summary>
        public void EnableScreenButton(int index, bool bEnabled)
        {
            try
            {
                if (m_btntoolstrip.InvokeRequired)
                {
                    IAsyncResult result = m_btntoolstrip.BeginInvoke(new EnableButtonByIndexCallback(EnableScreenButton), new object[] { index, bEnabled });
                    m_btntoolstrip.EndInvoke(result);
                    return;
                }
                if (!m_btntoolstrip.IsHandleCreated)
                {
                    if (m_btntoolstrip.Disposing || m_btntoolstrip.IsDisposed)
                    {
                        return;
                    }
                    EnableButton(index, bEnabled);
                    return;
                }
                IAsyncResult result1 = m_btntoolstrip.BeginInvoke(new EnableButtonByIndexCallback(EnableButton), new object[] { index, bEnabled });
                m_btntoolstrip.EndInvoke(result1);
            }
            catch (Exception exception)
            {
                Bugout.WriteException(exception);
            }
        }
        /// <summary>
        /// Like SetScreenButtonTooltip, it waits for a handle when called off the UI thread. On the
        /// UI thread it queues RefreshToolStrip and waits for it, and any exception is logged
        /// through Bugout.WriteException.
        /// </summary>
        public void RefreshButtons()
        {
            try
            {
                if (m_btntoolstrip.InvokeRequired)
                {
                    while (!m_btntoolstrip.IsHandleCreated)
                    {
                        if (m_btntoolstrip.Disposing || m_btntoolstrip.IsDisposed)
                        {
                            return;
                        }
                    }
                    IAsyncResult result = m_btntoolstrip.BeginInvoke(new RefreshButtonsCallback(RefreshButtons), new object[] { });
                    m_btntoolstrip.EndInvoke(result);
                }
                else
                {
                    IAsyncResult result1 = m_btntoolstrip.BeginInvoke(new RefreshButtonsCallback(RefreshToolStrip), new object[] { });
                    m_btntoolstrip.EndInvoke(result1);
                }
            }
            catch (Exception exception)
            {
                Bugout.WriteException(exception);
            }
        }
        //
        #region Connection Status Part
        protected virtual ImageList CreateConnectionImage(bool bConnected, Kinematics.eSpindleType spindle)
        {
            // The ImageList size is the status box size, so the chosen icon comes back scaled to
            // fit the box. The icon is picked from four resources by connection state and by
            // whether the spindle is eSpindleStd.
            ImageList imageList = new ImageList();
            imageList.ImageSize = pb_machineStatus.Size;
            imageList.ColorDepth = ColorDepth.Depth32Bit;

            if (bConnected)
            {
                if (spindle == Kinematics.eSpindleType.eSpindleStd) imageList.Images.Add(ImageResource.IconResource.Connected);
                else imageList.Images.Add(ImageResource.IconResource.Connectedsub);
            }
            else
            {
                if (spindle == Kinematics.eSpindleType.eSpindleStd) imageList.Images.Add(ImageResource.IconResource.Disconnected);
                else imageList.Images.Add(ImageResource.IconResource.Disconnectedsub);
            }

            return imageList;
        }

        /// <summary>
        /// Shows the first image from CreateConnectionImage, so overrides decide the icon. It then
        /// lets subclasses restyle buttons for the spindle through CustomizeSpecialButtons, which
        /// the base leaves empty. It does not marshal, so call it on the UI thread.
        /// </summary>
        public void UpdateConnectionStatus(bool bConnected, Kinematics.eSpindleType spindle)
        {
            ImageList imageList = CreateConnectionImage(bConnected, spindle);
            // An override may return null or an empty list, in which case the current image is
            // kept.
            if ((imageList != null) && (imageList.Images.Count > 0))
            {
                pb_machineStatus.Image = imageList.Images[0];
            }

            CustomizeSpecialButtons(spindle);
        }
        #endregion
        //
        //
        public virtual void EnableNavigator(bool bEnabled) { }
        //
        public virtual void EnableLeftNavigator(bool bEnabled) { }
        //
        //
        #region Button Events
        protected void SetButtonImage(int index, Image img)
        {
            // Linear search for the first button whose Tag converts to index; only that first
            // match changes. Each item is cast to ToolStripButton and its Tag is read, so the
            // strip is expected to hold only tagged buttons.
            foreach (ToolStripButton btn in m_btntoolstrip.Items)
            {
                int number = Global.ConvertToInt(btn.Tag.ToString());
                if (number == index)
                {
                    btn.Image = img;
                    break;
                }
            }
        }
        //
        protected void EnableButton(int index, bool bEnabled)
        {
            // Same Tag search as SetButtonImage, applied to the Enabled flag.
            foreach (ToolStripButton btn in m_btntoolstrip.Items)
            {
                int number = Global.ConvertToInt(btn.Tag.ToString());
                if (number == index)
                {
                    btn.Enabled = bEnabled;
                    break;
                }
            }
        }
        //
        protected void SetButtonTooltip(int index, string tip)
        {
            foreach (ToolStripButton btn in m_btntoolstrip.Items)
            {
                int number = Global.ConvertToInt(btn.Tag.ToString());
                if (number == index)
                {
                    btn.ToolTipText = tip;
                    break;
                }
            }
        }

        /// <summary>
        /// Invalidate(false) repaints the strip itself without invalidating child controls.
        /// </summary>
        protected void RefreshToolStrip()
        {
            m_btntoolstrip.Invalidate(false);
        }
        /// <summary>
        /// Gives every button the blank resource, scaled through a 96 x 96 ImageList. Unlike the
        /// other setters it does not marshal to the strip's thread.
        /// </summary>
        public void ResetAllButtonImages()
        {
            foreach (ToolStripButton btn in m_btntoolstrip.Items)
            {
                ImageList imageList = new ImageList();
                imageList.ImageSize = new System.Drawing.Size(96, 96);
                imageList.Images.Add(ImageResource.IconResource.blank);
                btn.Image = imageList.Images[0];
            }
        }

        /// <summary>
        /// Uses the synchronous Invoke instead of BeginInvoke/EndInvoke; the call re-entered on the
        /// UI thread then runs the loop below.
        /// </summary>
        public void EnableAllButtons(bool bEnabled)
        {
            if (m_btntoolstrip.InvokeRequired)
            {
                EnableButtonCallback callback = new EnableButtonCallback(EnableAllButtons);
                m_btntoolstrip.Invoke(callback, new object[] { bEnabled });
                return;
            }

            foreach (ToolStripButton btn in m_btntoolstrip.Items)
            {
                btn.Enabled = bEnabled;
            }
        }
        //
        public virtual void CustomizeSpecialButtons(Kinematics.eSpindleType spindle)
        {
        }
        #endregion
        //
        #region  operations with m_customizedButtons
        protected CustomizedButton SearchCustomizedButtonByKeyString(string key)
        {
            // Returns the first CustomizedButton whose KeyWords equals key under ordinal string
            // equality, or null when none does; ScreenPelvavel10B registers LeftNavigator and
            // RightNavigator.
            CustomizedButton btn = null;
            foreach (CustomizedButton cusbtn in m_customizedButtons)
            {
                if (cusbtn.KeyWords == key)
                {
                    btn = cusbtn;
                    break;
                }
            }
            return btn;
        }
        /// <summary>
        /// Unknown keys are ignored.
        /// </summary>
        protected void EnableCustomizedButtonByKeyString(string key, bool bEnabled)
        {
            CustomizedButton btn = SearchCustomizedButtonByKeyString(key);
            if (btn != null)
                btn.Enabled = bEnabled;
        }

        //
        protected bool getButtonStatusbyTagID(int number)
        {
            // Reports whether the strip item tagged number is enabled. It returns false when the
            // strip is missing or empty, when no item matches, or when the match is disabled, and
            // it skips items without a Tag. Clicks and key presses use it as a gate, so a disabled
            // button never fires a trigger.
            bool ischecked = false;
            if ((m_btntoolstrip != null) && (m_btntoolstrip.Items.Count > 0))
            {
                for (int i = 0; i < m_btntoolstrip.Items.Count; i++)
                {
                    ToolStripItem item = m_btntoolstrip.Items[i];
                    if ((item != null) && (item.Tag != null))
                    {
                        int itemnumber = Global.ConvertToInt(item.Tag.ToString());
                        if (itemnumber == number)
                        {
                            ischecked = item.Enabled;
                            break;
                        }
                    }
                }
            }
            return ischecked;
        }
        //
        #region Keyboard Hook stuff
        //
        public int hookProc(int code, int wParam, int lParam)
        {
            // Negative codes go straight to CallNextHookEx. A key is considered only if it is a
            // fresh key-down, its code is an F key or Page Up/Down, and it is listed in
            // HookedKeys. CatchKeyDown then decides; returning 1 swallows the key so the focused
            // window never sees it, and anything else falls through to the next hook.
            if (code >= 0)
            {
                if ((lParam & WM_KEYDOWN) == 1)
                {
                    // Range test on the virtual-key code: WM_KEY_F1 to WM_KEY_F12 inclusive, or
                    // either page key. A key in this range must still be in HookedKeys; Page Up
                    // passes here, but ScreenPelvavel10B does not list it, so it goes on to
                    // CallNextHookEx.
                    if ((wParam <= WM_KEY_F12 && wParam >= WM_KEY_F1 || wParam == WM_KEY_PGUP || wParam == WM_KEY_PGDOWN))
                    {
                        Keys keydata = (Keys)(Enum.ToObject(typeof(Keys), wParam));
                        if (HookedKeys.Contains(keydata) == true)
                        {
                            KeyEventArgs vArgs = new KeyEventArgs(keydata);
                            // Example: F5 is pressed and CatchKeyDown starts handling it, and a
                            // second F5 key-down reaches this hook before that call returns.
                            // iEnterKeyValue equals F5, bEnter is true and bCompleted is false, so
                            // the second press is swallowed. A different key arriving in the same
                            // window is still handled.
                            if (iEnterKeyValue == vArgs.KeyValue)
                            {
                                if (bEnter && !bCompleted)
                                {
                                    //Catch it!! Prevent key press twice for once screen layout switch!!
                                    return 1;
                                }
                            }
                            // Mark the key as in progress before calling the subclass and clear
                            // the marks afterwards; the handler's result alone decides whether the
                            // key is swallowed.
                            bEnter = true;
                            iEnterKeyValue = vArgs.KeyValue;
                            bCompleted = false;
                            bool bHandled = CatchKeyDown(vArgs);
                            bEnter = false;
                            bCompleted = true;
                            if (bHandled)
                            {
                                return 1;
                            }
                        }
                    }
                }
            }
            return CallNextHookEx(hhook, code, wParam, lParam);
        }
        //
        protected void hook()
        {
            // Hooks only the calling thread, so the layout object must be created on the thread
            // whose message loop receives the keys. The delegate is kept in myhookProc for the
            // lifetime of the hook.
            myhookProc = new keyboardHookProc(hookProc);
            IntPtr hInstance = LoadLibrary("User32");
            hhook = SetWindowsHookEx(WH_KEYBOARD, myhookProc, hInstance, GetCurrentThreadId());
        }
        //
        protected void unhook()
        {
            // Removes the hook stored in hhook.
            UnhookWindowsHookEx(hhook);
        }
        //
        virtual protected bool CatchKeyDown(KeyEventArgs e)
        {
            // Base behaviour handles nothing, so every hooked key is passed on to the next hook
            // unless a subclass overrides this.
            bool bHandled = false;

            return bHandled;
        }
        #endregion
        #endregion //operations with m_customizedButtons
    }
    //
    //
    public class ScreenPelvavel10B : ScreenLayoutTemplate
    {
        private Button m_btn_Left;
        private Button m_btn_Right;
        //
        //
        public ScreenPelvavel10B()
        {
            // Ten function buttons with navigators on both sides; the reserved-key, grouping and
            // help values are only stored here and exposed through the base properties.
            m_NumberofKeys = 10;
            m_bUseCycleLeft = true;
            m_bUseCycleRight = true;
            m_bHelpDefined = false;
            m_bLastKeysReserved = true;
            m_iReservedKeys = 1;
            m_groupedStartIndex = 5;
            m_iHelpPos = 2;
            //
            HookedKeys.Add(Keys.F1);
            // All twelve F keys are hooked; CatchKeyDown maps F1 and F12 to the navigators and F2
            // to F11 to buttons 1 to 10.
            HookedKeys.Add(Keys.F2);
            HookedKeys.Add(Keys.F3);
            HookedKeys.Add(Keys.F4);
            HookedKeys.Add(Keys.F5);
            HookedKeys.Add(Keys.F6);
            HookedKeys.Add(Keys.F7);
            HookedKeys.Add(Keys.F8);
            HookedKeys.Add(Keys.F9);
            HookedKeys.Add(Keys.F10);
            HookedKeys.Add(Keys.F11);
            HookedKeys.Add(Keys.F12);
            //
            hook();
        }
        /// <summary>
        /// Removes the keyboard hook when the object is finalized; this class makes no other call
        /// to unhook.
        /// </summary>
        ~ScreenPelvavel10B()
        {
            unhook();
        }
        /// <summary>
        /// Can be called again on an existing instance. Old controls are removed from the form
        /// first and the navigators keep their enabled state. A new strip, tooltip container and
        /// navigator list are then built, so the enabled states of the function buttons are not
        /// carried over. The status picture box is reused when it already exists, and
        /// Global.ScreenSize, taken from the form's client area, drives the positions below.
        /// </summary>
        public override void CreateScreenLayout(ref Form mainfrm)
        {
            bool bLeftStatus = true;
            bool bRightStatus = true;
            Global.ScreenSize = mainfrm.ClientSize;
            //
            //
            if (m_btntoolstrip != null) mainfrm.Controls.Remove(m_btntoolstrip);
            // Remember the navigator states so the rebuilt layout shows them the same way.
            if (m_btn_Left != null) { bLeftStatus = m_btn_Left.Enabled; mainfrm.Controls.Remove(m_btn_Left); }
            if (m_btn_Right != null) { bRightStatus = m_btn_Right.Enabled; mainfrm.Controls.Remove(m_btn_Right); }
            if (pb_machineStatus != null) mainfrm.Controls.Remove(pb_machineStatus);
            //
            System.ComponentModel.IContainer tContainer = new System.ComponentModel.Container();
            m_ButtonToolTips = new ToolTip(tContainer);
            //
            m_btntoolstrip = new ToolStripEx();
            m_btntoolstrip.ClickResponse = true;//for mouse-away click response
            m_customizedButtons = new System.Collections.Generic.List<CustomizedButton>(2);
            //
            //
            double m_screenWidthRatio = 0.9;
            double m_screenHeightRatio = 0.13;
            // Left offset that centres the strip: with a 0.9 width ratio it is (1 - 0.9) / 2 =
            // 0.05, passed through the same Global.get_ScreenWidthOffset helper as the width.
            double m_screenWidthOffset = (1 - m_screenWidthRatio) / 2;

            m_btntoolstrip.Anchor = ((AnchorStyles)((AnchorStyles.None)));
            int btnHeight = Global.ButtonLayoutHeight;
            m_btntoolstrip.Size = new System.Drawing.Size(Global.get_ScreenWidthOffset(m_screenWidthRatio),
                                                          Global.get_ScreenHeightOffset(m_screenHeightRatio));
            // The strip sits at the bottom of the client area, one button height up from the
            // bottom edge.
            m_btntoolstrip.Location = new System.Drawing.Point(Global.get_ScreenWidthOffset(m_screenWidthOffset),
                                                               Global.ScreenSize.Height - btnHeight);
            m_btntoolstrip.AutoSize = false;
            m_btntoolstrip.BackColor = System.Drawing.Color.Transparent;
            m_btntoolstrip.CanOverflow = false;
            m_btntoolstrip.Stretch = false;
            m_btntoolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            /*
             * To prevent CANOVERFLOW = FALSE from overflowing, you can set TOOLSTRIPLAYOUT with flow. 
             * Users are still able to dock form window and ToolStrip on the toolbar, 
             * but the ToolStrip only consists of two rows, 
             * and ToolStripItem will display from two directions if expands horizontally.
             */
            m_btntoolstrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            m_btntoolstrip.RenderMode = ToolStripRenderMode.System;
            m_btntoolstrip.AllowMerge = false;
            //
            m_btntoolstrip.HandleDestroyed += m_btntoolstrip_HandleDestroyed;//for debugging purpose
            //
            System.Drawing.Size imgSize = new System.Drawing.Size(btnHeight, btnHeight);
            // Button images are square, one ButtonLayoutHeight on each side, and this size is also
            // stored in Global.ScreenButtonSize.
            m_btntoolstrip.ImageScalingSize = imgSize;
            Global.ScreenButtonSize = imgSize;
            //
            int inputx = (m_btntoolstrip.Size.Width - 1 - m_NumberofKeys * btnHeight - btnHeight) / 8;
            // Bottom margin of each button, one third of the strip's height left over after the
            // buttons.
            int inputyPos = (m_btntoolstrip.Size.Height - btnHeight) / 3;
            //
            int groupedRemain = m_btntoolstrip.Size.Width - 1//using the last button for spacer due to ASPECT RATIO!!!
                                - inputx * 8 - btnHeight * 10;//10 is fixed as there are 10 buttons!!!

            // Running total of button widths plus right margins, used only for the overflow check.
            int realsumofwidth = 0;
            for (int i = 0; i < m_NumberofKeys; i++)
            {
                ToolStripButton button = new ToolStripButton();
                button.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
                button.AutoSize = false;
                button.Size = imgSize;
                button.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.SizeToFit;
                // Button five (i == 4) takes groupedRemain as its right margin, splitting the row
                // into two groups of five. groupedRemain is all the width left after the ten
                // buttons and eight normal gaps, so it holds the reserved extra button width plus
                // what rounding dropped from inputx. With the numbers above it is 999 - 112 - 800
                // = 87, and 800 + 8 * 14 + 87 = 999.
                if (i == 4)//first part
                    button.Margin = new System.Windows.Forms.Padding(0, 0, groupedRemain, inputyPos);
                else if (i == 9)//last button
                {
                    button.Margin = new System.Windows.Forms.Padding(0, 0, 0, inputyPos);//last with no Right margin!!!
                }
                else
                    button.Margin = new System.Windows.Forms.Padding(0, 0, inputx, inputyPos);
                // Tags run from 1 to 10; these are the indexes that the base setters,
                // getButtonStatusbyTagID and btn_Click work with.
                button.Tag = i + 1;
                button.Click += new System.EventHandler(btn_Click);

                m_btntoolstrip.Items.Add(button);
                realsumofwidth += (button.Width + button.Margin.Right);
                //
                if (realsumofwidth >= m_btntoolstrip.ClientSize.Width)//just for test if out of size!!! WARNING!!!!!!!!!!!!!!!!!!
                    System.Windows.Forms.MessageBox.Show("out of size!");
            }
            //
            int startX = (m_btntoolstrip.Location.X - btnHeight / 2) / 2;
            int startY = m_btntoolstrip.Location.Y;
            m_btn_Left = new Button();
            m_btn_Left.Size = new System.Drawing.Size(btnHeight / 2, btnHeight);
            m_btn_Left.Location = new System.Drawing.Point(startX, startY);
            m_btn_Left.TabStop = false;
            //
            m_btn_Left.Click += new EventHandler(btn_Left_Click);
            //
            m_btn_Left.Enabled = bLeftStatus;
            //
            m_ButtonToolTips.SetToolTip(m_btn_Left, GlobalResource.StringRes.PCD_BACKWARD);
            // The navigators are wrapped in CustomizedButton objects keyed LeftNavigator and
            // RightNavigator; EnableNavigator and EnableLeftNavigator reach them only through
            // those strings.
            CustomizedButton newbut = new CustomizedButton(mainfrm, m_btn_Left, ImageResource.IconResource.New_Return,
                                                            new System.Drawing.Size(btnHeight / 2, btnHeight), "LeftNavigator");
            m_customizedButtons.Add(newbut);
            //
            int startRightX = m_btntoolstrip.Location.X + m_btntoolstrip.Width;
            // Same centring, applied to the gap between the strip's right edge and the form's
            // right edge.
            startX = startRightX + (Global.ScreenSize.Width - startRightX - btnHeight / 2) / 2;
            startY = m_btntoolstrip.Location.Y;
            m_btn_Right = new Button();
            m_btn_Right.Size = new System.Drawing.Size(btnHeight / 2, btnHeight);
            m_btn_Right.Location = new System.Drawing.Point(startX, startY);
            m_btn_Right.TabStop = false;
            //
            m_btn_Right.Click += new EventHandler(btn_Right_Click);
            //
            m_btn_Right.Enabled = bRightStatus;
            //
            m_ButtonToolTips.SetToolTip(m_btn_Right, GlobalResource.StringRes.PCD_FORWARD);
            newbut = new CustomizedButton(mainfrm, m_btn_Right, ImageResource.IconResource.Next_Active_96,
                                                            new System.Drawing.Size(btnHeight / 2, btnHeight), "RightNavigator");
            m_customizedButtons.Add(newbut);
            //
            //
            if (pb_machineStatus == null)
            {
                // Created only once and kept across relayouts; it starts with the Connected
                // resource until UpdateConnectionStatus changes it.
                pb_machineStatus = new PictureBox();
                pb_machineStatus.Size = new System.Drawing.Size((btnHeight) * 2 / 3, (btnHeight) * 2 / 3);
                ImageList imageList = new ImageList();
                imageList.ImageSize = pb_machineStatus.Size;
                imageList.Images.Add(ImageResource.IconResource.Connected);
                pb_machineStatus.Image = imageList.Images[0];
                pb_machineStatus.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            // Centred horizontally on the strip and vertically within the button height; the two
            // equal groups of five place this near the middle of the wide gap after button five.
            startX = m_btntoolstrip.Location.X + (m_btntoolstrip.Width)/2 - pb_machineStatus.Width / 2;
            startY = m_btntoolstrip.Location.Y + (btnHeight - pb_machineStatus.Height) / 2;
            pb_machineStatus.Location = new System.Drawing.Point(startX, startY);
            //
            mainfrm.Controls.Add(pb_machineStatus);
            mainfrm.Controls.Add(m_btntoolstrip);
            mainfrm.Controls.Add(m_btn_Left);
            mainfrm.Controls.Add(m_btn_Right);
            // BringToFront keeps the picture above the strip it overlaps.
            pb_machineStatus.BringToFront();
        }
        private void m_btntoolstrip_HandleDestroyed(object sender, EventArgs e)
        {
            // Only logs that the strip's window handle has gone.
            Bugout.WriteFile(DebugLevels.Default, "[Pelvavel Screen]The handle of m_btntoolstrip is destroyed.", false);
        }
        //
        //
        protected override ImageList CreateConnectionImage(bool bConnected, Kinematics.eSpindleType spindle)
        {
            // Same as the base version, except that the standard spindle uses the
            // Pelvavel-specific connected and disconnected icons.
            ImageList imageList = new ImageList();
            imageList.ImageSize = pb_machineStatus.Size;
            imageList.ColorDepth = ColorDepth.Depth32Bit;

            if (bConnected)
            {
                if (spindle == Kinematics.eSpindleType.eSpindleStd) imageList.Images.Add(ImageResource.IconResource.ConnectedPelvavel);
                else imageList.Images.Add(ImageResource.IconResource.Connectedsub);
            }
            else
            {
                if (spindle == Kinematics.eSpindleType.eSpindleStd) imageList.Images.Add(ImageResource.IconResource.DisconnectedPelvavel);
                else imageList.Images.Add(ImageResource.IconResource.Disconnectedsub);
            }

            return imageList;
        }
        //
        //
        #region Button Events

        private void btn_Right_Click(object sender, EventArgs e)
        {
            // The right navigator raises RightClicked with key number 0; F12 raises the same
            // trigger from CatchKeyDown.
            if (ScreenTriggerEvent != null)
                ScreenTriggerEvent(ScreenTriggerType.RightClicked, 0);
        }


        private void btn_Left_Click(object sender, EventArgs e)
        {
            // The left navigator raises ReturnClicked, the same trigger that F1 produces.
            if (ScreenTriggerEvent != null)
                ScreenTriggerEvent(ScreenTriggerType.ReturnClicked, 0);
        }
        //
        private void btn_Click(object sender, EventArgs e)
        {
            // Passes the button's Tag as the key number, and fires only while
            // getButtonStatusbyTagID reports that button as enabled.
            ToolStripButton btn = (ToolStripButton)sender;
            int number = Global.ConvertToInt(btn.Tag.ToString());
            //
            //
            if ((ScreenTriggerEvent != null) && (getButtonStatusbyTagID(number)))
                ScreenTriggerEvent(ScreenTriggerType.FunctionClicked, number);
        }
        //
        //
        public override void EnableNavigator(bool bEnabled)
        {
            // The left navigator is enabled regardless of bEnabled; only the right one follows the
            // argument.
            EnableCustomizedButtonByKeyString("LeftNavigator", true);
            EnableCustomizedButtonByKeyString("RightNavigator", bEnabled);
        }
        //
        //
        public override void EnableLeftNavigator(bool bEnabled)
        {
            // Changes only the left navigator.
            EnableCustomizedButtonByKeyString("LeftNavigator", bEnabled);
        }
        //
        //

        protected override bool CatchKeyDown(KeyEventArgs e)
        {
            // Maps a hooked key to a trigger and returns whether it was consumed, which hookProc
            // turns into swallowing the key. F2 to F11 become function keys 1 to 10, one below
            // their F number, because F1 is the return key.
            bool bHandled = false;

            Console.WriteLine("----Key Event triggered is " + e.KeyCode.ToString());
            int keynumber = 0;

            switch (e.KeyCode)
            {
                case Keys.F2:
                    keynumber = 1;
                    break;
                case Keys.F3:
                    keynumber = 2;
                    break;
                case Keys.F4:
                    keynumber = 3;
                    break;
                case Keys.F5:
                    keynumber = 4;
                    break;
                case Keys.F6:
                    keynumber = 5;
                    break;
                case Keys.F7:
                    keynumber = 6;
                    break;
                case Keys.F8:
                    keynumber = 7;
                    break;
                case Keys.F9:
                    keynumber = 8;
                    break;
                case Keys.F10:
                    keynumber = 9;
                    break;
                case Keys.F11:
                    keynumber = 10;
                    break;
                case Keys.F1:
                    {
                        // When the left navigator is disabled, F1 is passed on to the next hook
                        // rather than swallowed.
                        if (m_btn_Left.Enabled == false) 
                        {
                            return false;
                        }
                        if (ScreenTriggerEvent != null)
                            ScreenTriggerEvent(ScreenTriggerType.ReturnClicked, 0);
                        bHandled = true;
                    }
                    return bHandled;
                case Keys.F12:
                    {
                        // F12 is always reported as handled, so it is swallowed even when the
                        // right navigator is disabled or missing and no trigger fires.
                        if (ScreenTriggerEvent != null)
                        {
                            if (m_btn_Right != null && m_btn_Right.Enabled == true)//
                                ScreenTriggerEvent(ScreenTriggerType.RightClicked, 0);
                        }
                        bHandled = true;
                    }
                    return bHandled;
            }

            // A function key is consumed only when its button is enabled; a disabled button's key
            // goes on to the next hook. Example: F6 maps to 5, and if button 5 is disabled this
            // returns false.
            if ((keynumber > 0) && (getButtonStatusbyTagID(keynumber)))
            {
                if (ScreenTriggerEvent != null)
                    ScreenTriggerEvent(ScreenTriggerType.FunctionClicked, keynumber);
                bHandled = true;
            }


            return bHandled;
        }
        #endregion
        //

    }
}
