/*
 * Builds the bottom button bar of one screen layout: ten image-only function buttons in a
 * ToolStripEx, split into two groups of five, with a narrow backward and forward button on each
 * side and a machine status picture centred over the bar. Mouse clicks and the hooked F1 to F12
 * keys both end in ScreenTriggerEvent. Toolbar buttons and F1 to F10 send FunctionClicked with the
 * key number when getButtonStatusbyTagID allows it, and F11 and F12 act as the left and right
 * navigators. ToolStripEx lets the click that activates the window also press a button.
 * CustomizedButton gives each navigator its icon and enables it from any thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kinematics;
using Utilities;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using ImageResource;
using System.Drawing;
namespace NCLiteUI
{
    public class ScreenFanuc10B : ScreenLayoutTemplate
    {
        #region ---- Data Member
            System.Windows.Forms.Button m_btn_Left;
            System.Windows.Forms.Button m_btn_Right;
        #endregion

            /// <summary>
            /// Ten keys, both cycle buttons on, no help key, the last two keys reserved and
            /// grouping from index 5. These are settings of the ScreenLayoutTemplate base. All
            /// twelve function keys are hooked so that CatchKeyDown receives F11 and F12 for the
            /// navigators as well.
            /// </summary>
            public ScreenFanuc10B()
        {
            m_NumberofKeys = 10;
            m_bUseCycleLeft = true; 
            m_bUseCycleRight =true ; 
            m_bHelpDefined = false;

            m_bLastKeysReserved = true;
            m_iReservedKeys = 2;
            m_groupedStartIndex = 5;

            m_iHelpPos = 2;
            HookedKeys.Add(Keys.F1);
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
            hook();
        }
        /// <summary>
        /// Removes the keyboard hook installed by hook() in the constructor. It runs only when the
        /// garbage collector finalizes the object.
        /// </summary>
        ~ScreenFanuc10B()
        {
            unhook();// important
        }
        #region ---- Virtual Retrieve methods
        /// <summary>
        /// Can run again on the same form. The bar and navigators from an earlier call are removed
        /// and rebuilt, while the status picture is built once and then only moved.
        /// </summary>
        public override void CreateScreenLayout(ref Form mainfrm)
        {
            Global.ScreenSize = mainfrm.ClientSize;

            // delete all comoponents /Remove button
            if (m_btntoolstrip != null) mainfrm.Controls.Remove(m_btntoolstrip);
            if (m_btn_Left != null) mainfrm.Controls.Remove(m_btn_Left);
            if (m_btn_Right != null) mainfrm.Controls.Remove(m_btn_Right);
            if (pb_machineStatus != null) mainfrm.Controls.Remove(pb_machineStatus);

            System.ComponentModel.IContainer components = new System.ComponentModel.Container();
            m_ButtonToolTips = new System.Windows.Forms.ToolTip(components);

            m_btntoolstrip = new ToolStripEx();
            m_btntoolstrip.ClickResponse = true;
            m_customizedButtons = new System.Collections.Generic.List<CustomizedButton>(2);


            // Width and height are fractions passed to the Global screen-offset helpers. The bar
            // is centred by an equal left margin, (1.0 - 0.90) / 2 = 0.05, and its top is set
            // Global.ButtonLayoutHeight above the bottom of the screen.
            double width = 0.90;
            double height = 0.13;
            double left = (1.0 - width) / 2.0;

            m_btntoolstrip.Anchor = AnchorStyles.None;
            int iToolStripHeight = Global.ButtonLayoutHeight;
            m_btntoolstrip.Size = new Size(Global.get_ScreenWidthOffset(width), Global.get_ScreenHeightOffset(height));
            m_btntoolstrip.Location = new Point(Global.get_ScreenWidthOffset(left), Global.ScreenSize.Height - iToolStripHeight);

            m_btntoolstrip.AutoSize = false;
            m_btntoolstrip.BackColor = System.Drawing.Color.Transparent;
            m_btntoolstrip.CanOverflow = false;
            m_btntoolstrip.Stretch = false;
            m_btntoolstrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            m_btntoolstrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            m_btntoolstrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            m_btntoolstrip.AllowMerge = false;

            // Each button is a square as high as the layout height, and this size is also
            // published as Global.ScreenButtonSize.
            Size btnImageSize = new Size(iToolStripHeight, iToolStripHeight);
              m_btntoolstrip.ImageScalingSize = btnImageSize;
            Global.ScreenButtonSize = btnImageSize;

            // 1. Create Buttons
            //x-space, bottom - space
            int left_right_gap = (m_btntoolstrip.Size.Width - 1 - m_NumberofKeys * iToolStripHeight - iToolStripHeight) / 8;
            // The bottom margin of every button is a third of the bar height left over below the
            // buttons.
            int space_height = (m_btntoolstrip.Size.Height -  iToolStripHeight) / 3;
            // The middle gap after the fifth button takes all the width the regular gaps leave.
            // With the numbers above: 900 - 1 - 29 * 8 - 60 * 10 = 67, room for the centred status
            // picture.
            int rightmargin_5 = m_btntoolstrip.Size.Width - 1 - left_right_gap * 8 - iToolStripHeight * 10;
            int pr_width = 0;
            for (int i = 0; i < m_NumberofKeys; i++)
            {

                ToolStripButton btn = new ToolStripButton();

                btn.DisplayStyle = ToolStripItemDisplayStyle.Image;
                btn.AutoSize = false;
                btn.Size = btnImageSize; 
                btn.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                // The fifth button (i == 4) takes the wide middle gap and the tenth has no right
                // margin. All the others take the regular gap.
                if (i == 4) btn.Margin = new Padding(0, 0, rightmargin_5, space_height);
                else if ( i == 9) {
                    btn.Margin = new Padding(0, 0, 0, space_height);
                }
                else btn.Margin = new Padding(0, 0, left_right_gap, space_height);

                // Tags run from 1 to 10 and match the F-key numbers used in CatchKeyDown.
                btn.Tag = (i + 1);
                btn.Click += new EventHandler(btn_Click);
                m_btntoolstrip.Items.Add(btn);
                pr_width += btn.Width + btn.Margin.Right;
                // pr_width adds up each button's width and right margin. The message appears as
                // soon as the running total reaches the bar's client width.
                if (pr_width >= m_btntoolstrip.ClientSize.Width) MessageBox.Show("out of size!");
            }


            //------------------------------------------------------------
            int left2 = (m_btntoolstrip.Location.X - iToolStripHeight / 2) / 2;
            int top2 = m_btntoolstrip.Location.Y;
            
            m_btn_Left = new Button();
            m_btn_Left.Size = new Size(iToolStripHeight / 2,  iToolStripHeight);
            m_btn_Left.Location = new Point(left2, top2);
            m_btn_Left.TabStop = false;
            m_btn_Left.Click += new EventHandler(btn_Left_Click);
            m_ButtonToolTips.SetToolTip(m_btn_Left, StringRes.PCD_BACKWARD);

            CustomizedButton cus = new CustomizedButton(mainfrm,m_btn_Left, IconResource.Back_Active_96, 
                new Size(iToolStripHeight/2, iToolStripHeight), "LeftNavigator");
            m_customizedButtons.Add(cus);
            //-------------------------------------------------------------
            int left3 = m_btntoolstrip.Location.X + (m_btntoolstrip.Width) ;
            int left3Right = Global.ScreenSize.Width;
            // The right navigator is centred the same way between the bar's right edge and the
            // screen width. With the right edge at 950 and a screen 1000 wide: 950 + (1000 - 950 -
            // 30) / 2 = 960.
            left3 = left3 + (left3Right - left3 - iToolStripHeight/2) / 2;
            int top3 = m_btntoolstrip.Location.Y;

            m_btn_Right = new Button();
            m_btn_Right.Size = new Size(iToolStripHeight / 2, iToolStripHeight);
            m_btn_Right.Location = new Point(left3, top3);
            m_btn_Right.TabStop = false;
            m_btn_Right.Click += new EventHandler(btn_Right_Click);
            m_ButtonToolTips.SetToolTip(m_btn_Right, StringRes.PCD_FORWARD);

            cus = new CustomizedButton(mainfrm, m_btn_Right, IconResource.Next_Active_96,
                new Size(iToolStripHeight/2, iToolStripHeight), "RightNavigator");
            m_customizedButtons.Add(cus);
            //-------------------------------------------------------------

            if (pb_machineStatus == null)
            {
                // Two thirds of the button height. It shows the Connected icon through an
                // ImageList scaled to that size.
                pb_machineStatus = new PictureBox();
                pb_machineStatus.Size = new Size(iToolStripHeight * 2 / 3, iToolStripHeight * 2 / 3);
                ImageList  m_KeyImgList;

                m_KeyImgList = new ImageList();
                m_KeyImgList.ImageSize = pb_machineStatus.Size;                
                m_KeyImgList.Images.Add(IconResource.Connected);
                pb_machineStatus.Image = m_KeyImgList.Images[0];
                pb_machineStatus.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            //------------------
            int left4 = m_btntoolstrip.Location.X + m_btntoolstrip.Width / 2 - pb_machineStatus.Width / 2;
            int top4 = m_btntoolstrip.Location.Y + (iToolStripHeight - pb_machineStatus.Height) / 2;

            pb_machineStatus.Location = new Point(left4, top4);
            mainfrm.Controls.Add(pb_machineStatus);
            mainfrm.Controls.Add(m_btntoolstrip);//Add ToolStrip after new the ToolStripButton. Or the button wont show the text
            mainfrm.Controls.Add(m_btn_Left);
            mainfrm.Controls.Add(m_btn_Right);
            // Keeps the picture above the toolstrip it overlaps and above any controls already on
            // the form.
            pb_machineStatus.BringToFront();
        }

        /// <summary>
        /// This layout adds no special buttons for any spindle type.
        /// </summary>
        public override void CustomizeSpecialButtons(eSpindleType spindle)
        {
        }
        #endregion

        #region ---- Button Response
        void btn_Right_Click(object sender, EventArgs e)
        {
            if (ScreenTriggerEvent != null)
                ScreenTriggerEvent(ScreenTriggerType.RightClicked, 0);
        }

        void btn_Left_Click(object sender, EventArgs e)
        {
            if (ScreenTriggerEvent != null)
                ScreenTriggerEvent(ScreenTriggerType.LeftClicked, 0);
        }

        /// <summary>
        /// The tag holds the key number 1 to 10. The trigger is raised only when a handler is
        /// attached and getButtonStatusbyTagID reports that key as available.
        /// </summary>
        void btn_Click(object sender, EventArgs e)
        {
            ToolStripButton btn = (ToolStripButton)sender;
            int keyIndex = Global.ConvertToInt(btn.Tag.ToString());

            if (ScreenTriggerEvent != null)
            {
                if (getButtonStatusbyTagID(keyIndex)) 
                    ScreenTriggerEvent(ScreenTriggerType.FunctionClicked, keyIndex);
            }

        }
        #endregion

        #region ---- APIs
        public override void EnableNavigator(bool bEnabled)
        {
            this.EnableCustomizedButtonByKeyString("LeftNavigator", bEnabled);
            this.EnableCustomizedButtonByKeyString("RightNavigator", bEnabled);
        }
        #endregion

        #region ---- Hook Keyboard events
        /// <summary>
        /// Returns true when the key is consumed. F11 and F12 are always reported as handled, even
        /// when their navigator is missing or disabled and nothing is raised. F1 to F10 count as
        /// handled only when their button status allows it. Every other key returns false.
        /// </summary>
        protected override bool CatchKeyDown(KeyEventArgs e)
        {
            bool handled = false;

            System.Console.WriteLine("----Key Event triggered is " + e.KeyCode.ToString());
            int keyIndex = 0;
            switch (e.KeyCode)
            {
                case Keys.F1:
                    keyIndex = 1;
                    break;
                case Keys.F2:
                    keyIndex = 2;
                    break;
                case Keys.F3:
                    keyIndex = 3;
                    break;
                case Keys.F4:
                    keyIndex = 4;
                    break;
                case Keys.F5:
                    keyIndex = 5;
                    break;
                case Keys.F6:
                    keyIndex = 6;
                    break;
                case Keys.F7:
                    keyIndex = 7;
                    break;
                case Keys.F8:
                    keyIndex = 8;
                    break;
                case Keys.F9:
                    keyIndex = 9;
                    break;
                case Keys.F10:
                    keyIndex = 10;
                    break;
                case Keys.F11:
                    if (ScreenTriggerEvent != null && m_btn_Left != null && m_btn_Left.Enabled)
                        ScreenTriggerEvent(ScreenTriggerType.LeftClicked, 0);
                    handled = true;
                    return handled;
                case Keys.F12:
                    if (ScreenTriggerEvent != null && m_btn_Right != null && m_btn_Right.Enabled)
                        ScreenTriggerEvent(ScreenTriggerType.RightClicked, 0);
                    handled = true;
                    return handled;
            }

            if (keyIndex > 0)
            {
                if (getButtonStatusbyTagID(keyIndex))
                {
                    if (ScreenTriggerEvent != null)
                        ScreenTriggerEvent(ScreenTriggerType.FunctionClicked, keyIndex);
                    handled = true;

                }
            }

            return handled;
        }
        #endregion
    }

    #region ---- Helper for ToolstripEx ----
    /// <summary>
    /// Win32 message numbers and WM_MOUSEACTIVATE return values used by ToolStripEx.
    /// </summary>
    public class WinConst
    {
        public const uint WM_MOUSEMOVE = 0x0200;
        public const uint WM_MOUSEACTIVATE = 0x0021;
        public const uint MA_ACTIVATE = 1;
        public const uint MA_ACTIVATEANDEAT = 2;
        public const uint MA_NOACTIVATE = 3;
        public const uint MA_NOACTIVATEANDEAT = 4;
    }
    /// <summary>
    /// A ToolStrip that ignores mouse moves while its window lacks focus. With ClickResponse set,
    /// it lets the first click on an inactive window also reach the button it lands on.
    /// </summary>
    public class ToolStripEx : ToolStrip
    {
        bool clickThrough = false;

        public bool ClickResponse
        {
            get { return this.clickThrough; }
            set { this.clickThrough = value; }
        }

        protected override void WndProc(ref Message m)
        {
            // 1. return if mouse move happens and this topLevelControl is not activated, avoid switch the ScreenLayout.
            if (m.Msg == WinConst.WM_MOUSEMOVE)
                if (this.TopLevelControl != null && !this.TopLevelControl.ContainsFocus) return;
            // 2.
            base.WndProc(ref m);

            // After base processing, MA_ACTIVATEANDEAT would activate the window but discard the
            // click. Replacing it with MA_ACTIVATE keeps the click, so one press both activates
            // the window and triggers the button.
            if (m.Msg == WinConst.WM_MOUSEACTIVATE)
                if (clickThrough && m.Result == (IntPtr)WinConst.MA_ACTIVATEANDEAT) m.Result = (IntPtr)WinConst.MA_ACTIVATE;
        }
    }
    #endregion

    #region ---- Customized button
    /// <summary>
    /// Gives a navigator Button its icon, drawn at the given size through a 32-bit ImageList, and
    /// the key string EnableNavigator uses ("LeftNavigator" or "RightNavigator").
    /// </summary>
    public class CustomizedButton
    {
        private Button m_btn;
        private string m_strKey;
        private Form m_parentform;

        public CustomizedButton(Form parent, Button btn, Icon ico, Size imgSize, string key)
        {
            m_parentform = parent;
            m_btn = btn;
            m_strKey = key;
            ImageList il = new ImageList();
            il.ImageSize = imgSize;
            il.ColorDepth = ColorDepth.Depth32Bit;
            il.Images.Add(ico);
            btn.Image = il.Images[0];
        }

        /// <summary>
        /// Write-only. From a thread other than the button's, the change is marshalled with Invoke
        /// on the parent form, which waits until it is applied.
        /// </summary>
        public bool Enabled
        {
            set
            {
                if (m_btn != null)
                {
                    if (m_btn.InvokeRequired)
                    {
                        callback_enableControl cb = new callback_enableControl(enableControl);
                        m_parentform.Invoke(cb, new object[] { m_btn, value });
                    }
                    else
                    {
                        m_btn.Enabled = value;
                    }
                }
            }
        }

        public string KeyWords
        {
            get { return m_strKey; }
        }

        delegate void callback_enableControl(Control myControl, bool bEnabled);

        /// <summary>
        /// Repeats the thread check itself, so the Enabled change always lands on the control's own
        /// thread however this method is reached.
        /// </summary>
        protected void enableControl(Control myControl, bool bEnabled)
        {
            if (myControl.InvokeRequired)
            {
                callback_enableControl cb = new callback_enableControl(enableControl);
                m_parentform.Invoke(cb, new object[] { myControl, bEnabled });
            }
            else
            {
                myControl.Enabled = bEnabled;
            }
        }

    }
    #endregion

}
