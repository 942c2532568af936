/*
 * Builds the bottom button strip for an eight-key screen layout and turns clicks and function keys
 * into ScreenTriggerEvent calls. The constructor sets the layout parameters and the keys to catch.
 * CreateScreenLayout places a help button at the bottom left, a forward button at the bottom
 * right, a tool strip of eight image buttons tagged 1 to 8 between them, and a status picture
 * centered over the strip. Toolbar clicks and keys F1 to F8 both report FunctionClicked with the
 * same ids 1 to 8, gated by getButtonStatusbyTagID, while F12 and F9 stand for help and forward.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Utilities;
using Kinematics;
using NCLiteCore;

namespace NCLiteUI
{
    public class ScreenLorvelio8B : ScreenLayoutTemplate
    {
        #region Screen8ButtonMember

        public Button btn_Right = null;
        public Button btn_Help = null;

        #endregion
        /// <summary>
        /// Sets the template parameters for this layout: eight keys, only the cycle-right button,
        /// help defined at position 0, and one reserved last key. These members belong to the base
        /// template.
        /// </summary>
        public ScreenLorvelio8B()
        {
            m_NumberofKeys = 8;
            m_bUseCycleLeft = false;
            m_bUseCycleRight = true;
            m_bHelpDefined = true;
            m_iHelpPos = 0;
            m_bLastKeysReserved = true;
            m_iReservedKeys = 1;
            m_groupedStartIndex = 4;

            // F12 and F9 are the help and forward keys and F1 to F8 are the function buttons,
            // matching CatchKeyDown; the list is complete before hook() is called.
            HookedKeys.Add(Keys.F12);

            HookedKeys.Add(Keys.F1);
            HookedKeys.Add(Keys.F2);
            HookedKeys.Add(Keys.F3);
            HookedKeys.Add(Keys.F4);
            HookedKeys.Add(Keys.F5);
            HookedKeys.Add(Keys.F6);
            HookedKeys.Add(Keys.F7);
            HookedKeys.Add(Keys.F8);
            HookedKeys.Add(Keys.F9);

            hook();
        }
        /// <summary>
        /// Pairs the constructor's hook() with unhook(), which runs only when the object is
        /// finalized.
        /// </summary>
        ~ScreenLorvelio8B()
        {
            unhook();
        }

        /// <summary>
        /// Can run again on the same form: controls from an earlier call are removed first so they
        /// are not added twice. The status picture is kept and reused, since it is built only while
        /// null.
        /// </summary>
        public override void CreateScreenLayout(ref Form mainfrm)
        {
            Global.ScreenSize = mainfrm.ClientSize;
            #region Remove
            if (m_btntoolstrip != null)
                mainfrm.Controls.Remove(m_btntoolstrip);
            if (btn_Right != null)
                mainfrm.Controls.Remove(btn_Right);
            if (pb_machineStatus != null)
                mainfrm.Controls.Remove(pb_machineStatus);
            if (btn_Help != null)
                mainfrm.Controls.Remove(btn_Help);
            #endregion

            IContainer container = new Container();
            m_ButtonToolTips = new ToolTip(container);

            m_customizedButtons = new List<CustomizedButton>(2);

            // Fraction passed to Global.get_ScreenHeightOffset to get the strip height.
            double dBtnToolstripSizePercentWStatus = 0.13;

            #region Utility Strip
            double dPercent = 1.0;
            double xOffsetPercent = (1 - dPercent) / 2;
            int ibuttonlayoutheight = Global.ButtonLayoutHeight;
            Size size = new Size(ibuttonlayoutheight, ibuttonlayoutheight);
            int iBtnStartXPos = 0;
            int iBtnStartYPos = 0;

            // Side buttons are two thirds of the layout height wide. With a height of 96 that is
            // 64, so on a 1280-wide client the forward button starts at x = 1216.
            int rwMinus = ibuttonlayoutheight * 2 / 3;
            int rwPos = (Global.ScreenSize.Width - rwMinus);
            int rhPos = (Global.ScreenSize.Height - ibuttonlayoutheight);

            #region RightNavigator

            btn_Right = new Button();
            btn_Right.TabStop = false;
            btn_Right.Click += new EventHandler(btn_Right_Click);
            m_ButtonToolTips.SetToolTip(btn_Right, GlobalResource.StringRes.PCD_FORWARD);

            btn_Right.Size = new Size(rwMinus, ibuttonlayoutheight);
            // iBtnStartXPos adds up the side button widths (2 × 64 = 128 in the example) and later
            // becomes the amount taken off the strip width.
            iBtnStartXPos += rwMinus;
            btn_Right.Location = new Point(rwPos, rhPos);

            m_customizedButtons.Add(new CustomizedButton(mainfrm, btn_Right, ImageResource.IconResource.Next_Active_96, btn_Right.Size, "RightNavigator"));
            mainfrm.Controls.Add(btn_Right);
            
            btn_Right.FlatStyle = FlatStyle.Flat;
            btn_Right.FlatAppearance.BorderSize = 0;
            btn_Right.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(94, 143, 170);
            #endregion

            rwPos = 0;
            rhPos = (Global.ScreenSize.Height - ibuttonlayoutheight);

            #region HelpButton

            btn_Help = new Button();
            btn_Help.TabStop = false;
            btn_Help.Click += new EventHandler(btn_Help_Click);

            m_ButtonToolTips.SetToolTip(btn_Help, GlobalResource.StringRes.PCD_HELP);

            btn_Help.Size = new Size(ibuttonlayoutheight*2/3, ibuttonlayoutheight);
            // Despite its name, iBtnStartYPos holds the strip's x position, just right of the help
            // button: 65 in the example.
            iBtnStartYPos = rwMinus+1;
            iBtnStartXPos += rwMinus;
            btn_Help.Location = new Point(rwPos, rhPos);

            m_customizedButtons.Add(new CustomizedButton(mainfrm, btn_Help, Icon.FromHandle(global::ImageResource.IconResource.HELP.GetHicon()), btn_Help.Size, "Help"));
            mainfrm.Controls.Add(btn_Help);

            btn_Help.FlatStyle = FlatStyle.Flat;
            btn_Help.FlatAppearance.BorderSize = 0;
            btn_Help.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(94, 143, 170);
            #endregion

            #region Button toolstrip layout

            m_btntoolstrip = new ToolStripEx();
            m_btntoolstrip.ClickResponse = true;
            
            m_btntoolstrip.Anchor = AnchorStyles.None;
            // The strip width is the client width less both side buttons: 1280 − 128 = 1152 in the
            // example.
            m_btntoolstrip.Size = new Size(Global.ScreenSize.Width - iBtnStartXPos, Global.get_ScreenHeightOffset(dBtnToolstripSizePercentWStatus));
            m_btntoolstrip.Location = new Point(iBtnStartYPos, Global.ScreenSize.Height - ibuttonlayoutheight);
            m_btntoolstrip.AutoSize = false;
            m_btntoolstrip.BackColor = Color.Transparent;

            m_btntoolstrip.CanOverflow = false;
            m_btntoolstrip.Stretch = false;
            m_btntoolstrip.GripStyle = ToolStripGripStyle.Hidden;
            m_btntoolstrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            m_btntoolstrip.RenderMode = ToolStripRenderMode.System;
            m_btntoolstrip.AllowMerge = false;

            m_btntoolstrip.ImageScalingSize = size;
            Global.ScreenButtonSize = size;

            #region n button column
            // Divides the strip width among the eight keys. An exact split would make the summed
            // widths equal the client width and trip the check below, so one pixel is taken off
            // first. For example, 1152 % 8 is 0, giving 1151 / 8 = 143 per button, while a width
            // of 1150 gives 1150 / 8 = 143 directly.
            int width = m_btntoolstrip.ClientSize.Width % m_NumberofKeys;
            if (width > 0)
                size = new Size(m_btntoolstrip.ClientSize.Width / m_NumberofKeys, size.Height);
            else
                size = new Size((m_btntoolstrip.ClientSize.Width-1) / m_NumberofKeys, size.Height);

            int btnMargin = 0;

            // A third of the spare strip height becomes each button's bottom margin.
            int topBotPadding = (m_btntoolstrip.Size.Height - ibuttonlayoutheight) / 3;
            int cur_btnTotWidth = 0;
            for (int i = 0; i < m_NumberofKeys; i++)
            {
                ToolStripButton btn = new ToolStripButton();
                btn.Size = size;
                btn.AutoSize = false;
                btn.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                
                btn.DisplayStyle = ToolStripItemDisplayStyle.Image;

                if (i == m_NumberofKeys-1)
                {
                    btn.Margin = new Padding(0, 0, 0, topBotPadding);
                }
                else
                {
                    if (i == 1)
                        btn.Margin = new Padding(btnMargin, 0, btnMargin, topBotPadding);
                    else
                        btn.Margin = new Padding(0, 0, btnMargin, topBotPadding);                   
                }
                // Tag holds the 1-based id that btn_Click parses back and passes to
                // ScreenTriggerEvent; these are the same ids that F1 to F8 produce.
                btn.Tag = i + 1;
                btn.Click += new EventHandler(btn_Click);

                m_btntoolstrip.Items.Add(btn);

                // Running total of widths plus right margins; with btnMargin at 0 only widths
                // count. Reaching the client width shows a diagnostic message box.
                cur_btnTotWidth += btn.Width + btn.Margin.Right;
                if(cur_btnTotWidth >= m_btntoolstrip.ClientSize.Width)
                    System.Windows.Forms.MessageBox.Show(string.Format("out of size! {0} >= {1}", cur_btnTotWidth, m_btntoolstrip.ClientSize.Width));
            }

            // Built once and kept across rebuilds; the ImageList scales the connected icon to the
            // picture's square, whose side is two thirds of the layout height.
            if(pb_machineStatus == null){
                pb_machineStatus = new PictureBox();
                //image size
                pb_machineStatus.Size = new Size(ibuttonlayoutheight*2/3, ibuttonlayoutheight*2/3);
                ImageList imagelist = new ImageList();
                imagelist.ImageSize = pb_machineStatus.Size;
                imagelist.Images.Add(global::ImageResource.IconResource.Connected);
                pb_machineStatus.Image = imagelist.Images[0];
                pb_machineStatus.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            //make sure bmp is always on line (in the center)
            iBtnStartYPos = (m_btntoolstrip).Location.X + (m_btntoolstrip).Width / 2 - pb_machineStatus.Width / 2;
            rhPos = (m_btntoolstrip).Location.Y + (ibuttonlayoutheight-pb_machineStatus.Height)/2;

            // Centered on the strip: x = 65 + 1152 / 2 − 64 / 2 = 609 in the example, and y sits
            // (96 − 64) / 2 = 16 below the strip top.
            pb_machineStatus.Location = new Point(iBtnStartYPos, rhPos);
            mainfrm.Controls.Add(pb_machineStatus);

            mainfrm.Controls.Add(m_btntoolstrip);

            // The picture was added before the strip, so it is brought to the front to stay
            // visible above it.
            pb_machineStatus.BringToFront();
            #endregion
            #endregion
            #endregion
        }
        #region CustomizeSpecialButtons
        /// <summary>
        /// Customizing special buttons
        /// </summary>
        /// <param name="spindle"></param>
        public override void CustomizeSpecialButtons(eSpindleType spindle)
        {
            // The enum's default value hides the machine status picture, and any other spindle
            // type shows it.
            if (default(eSpindleType) == spindle)
            {
                CrossThreadUtil.DisplayPictureBox(pb_machineStatus, false);
            }
            else
            {
                CrossThreadUtil.DisplayPictureBox(pb_machineStatus, true);
            }
        }
        #endregion

        #region ButtonFunction
        /// <summary>
        /// Help and forward clicks fire only when a handler is attached and the button exists and
        /// is enabled; the id passed is 0.
        /// </summary>
        private void btn_Help_Click(object sender, EventArgs e)
        {
            if (ScreenTriggerEvent != null && btn_Help != null && btn_Help.Enabled)
                ScreenTriggerEvent(ScreenTriggerType.HelpClicked, 0);
        }

        private void btn_Right_Click(object sender, EventArgs e)
        {
            if (ScreenTriggerEvent != null && btn_Right != null && btn_Right.Enabled)
                ScreenTriggerEvent(ScreenTriggerType.RightClicked, 0);
        }

        /// <summary>
        /// Fires FunctionClicked with the button's tag id, but only when a handler exists and
        /// getButtonStatusbyTagID reports that id as active.
        /// </summary>
        private void btn_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = (ToolStripButton)sender;
            int clickedID = Global.ConvertToInt(tsb.Tag.ToString());
            if (ScreenTriggerEvent != null)
            {
                //only fire if the button is active
                if(getButtonStatusbyTagID(clickedID))
                    ScreenTriggerEvent(ScreenTriggerType.FunctionClicked, clickedID);
            }
        }
        #endregion

        #region EnableNavigator
        public override void EnableNavigator(bool bEnabled)
        {
            // The key string must match the one given to the forward button's CustomizedButton in
            // CreateScreenLayout.
            EnableCustomizedButtonByKeyString("RightNavigator", bEnabled);
        }
        #endregion

        /// <summary>
        /// Returns true when the key was consumed. F12 raises help when a handler exists, and F9
        /// mirrors a forward-button click, including its enabled check; both count as handled even
        /// if nothing fires. F1 to F8 set an id that counts as handled only when that button is
        /// active. Any other key leaves id at 0 and returns false.
        /// </summary>
        protected override bool CatchKeyDown(KeyEventArgs e)
        {
            bool handled = false;
            Console.WriteLine("----Key Event triggered is " + e.KeyCode.ToString());
            int id = 0;
            switch (e.KeyCode)
            {
                case Keys.F12:
                    if (ScreenTriggerEvent != null)
                        ScreenTriggerEvent(ScreenTriggerType.HelpClicked, 0);
                    handled = true;
                    break;
                case Keys.F1:
                    id = 1;
                    break;
                case Keys.F2:
                    id = 2;
                    break;
                case Keys.F3:
                    id = 3;
                    break;
                case Keys.F4:
                    id = 4;
                    break;
                case Keys.F5:
                    id = 5;
                    break;
                case Keys.F6:
                    id = 6;
                    break;
                case Keys.F7:
                    id = 7;
                    break;
                case Keys.F8:
                    id = 8;
                    break;
                case Keys.F9:
                    if (ScreenTriggerEvent != null && btn_Right != null && btn_Right.Enabled)
                        ScreenTriggerEvent(ScreenTriggerType.RightClicked, 0);
                    handled = true;
                    break;
            }

            //When key code is found in keypad, firing button clicked event.
            if (id > 0 && getButtonStatusbyTagID(id))
            {
                if (ScreenTriggerEvent != null)
                    ScreenTriggerEvent(ScreenTriggerType.FunctionClicked, id);
                handled = true;
            }

            return handled;
        }
    }
}
