/*
 * Draws a keyboard key as an owner-painted button with rounded corners, using three cached bitmaps
 * for the normal, hover and pressed looks. Mouse down and up, enter and leave, the touch flag and
 * a latched toggle state all end in Invalidate, and the paint pass picks the bitmap that matches
 * the current state. Colors, size, corner radius and font come from KeyBoardData when the button
 * is built. Touch pointer messages are taken over in WndProc, where a touch down marks the key
 * pressed and raises Click at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KeyBoard
{
	/// <summary>
	/// A keyboard button with animated border (press required)
	/// </summary>
	public class KeyButton : Button
	{
        public int KeyID { get; set; }
        public bool FunctionKey { get; set; }
        /// <summary>
        /// With KeyPressStatus also true, the key is drawn pressed whatever the mouse or touch
        /// state, which shows a latched key.
        /// </summary>
        [DefaultValue(false)]
        public bool KeyPressButton { get; set; }
        [DefaultValue(false)]
        public bool KeyPressStatus { get; set; }

		private bool isPressed;
		/// <summary>
		/// Changing the value repaints; setting the same value again does nothing.
		/// </summary>
		public bool IsPressed
		{
			get
			{
				return isPressed;
			}
			set
			{
				if (isPressed != value)
				{
					isPressed = value;
					OnIsPressedChange(EventArgs.Empty);
				}
			}
		}

        /// <summary>
        /// Set and cleared by pointer messages in WndProc and drawn the same way as IsPressed.
        /// </summary>
        public bool IsTouch { get; set; }
        FontMode _KeyFont;

        /// <summary>
        /// Recreates the font scaled from KeyBoardData.KeySize: Small divides by 3.5, Big by 2.5,
        /// anything else by 3. Example: KeySize 70 gives 20, 28 and about 23.3 points. The
        /// constructor stores Big directly with a font from KeyBoardData.FontSize, so assigning Big
        /// afterwards is a no-op and keeps that font.
        /// </summary>
        public FontMode KeyFont
        {
            get { return _KeyFont; }
            set
            {
                if (_KeyFont != value)
                {
                    _KeyFont = value;
                    if (_KeyFont == FontMode.Small)
                        this.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)KeyBoardData.KeySize / 3.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    else if (_KeyFont == FontMode.Big)
                        this.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)KeyBoardData.KeySize / 2.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    else
                        this.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)KeyBoardData.KeySize / 3f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    
                }
            }
        }

        private bool isMouseOver;
        private bool IsMouseOver
        {
            get { return isMouseOver; }
            set
            {
                if (isMouseOver != value)
                {
                    isMouseOver = value;
                    OnIsMouseOverChange(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Colors read when the bitmaps are built: the frame color fills the outer ring, and the
        /// other three fill the inner key for each look.
        /// </summary>
        public System.Drawing.Color HoverBackColor { get; set; }
        public System.Drawing.Color PressBackColor { get; set; }
        public System.Drawing.Color NormalBackColor { get; set; }
        public System.Drawing.Color KeyFrameColor { get; set; }
        /// <summary>
        /// Corner radius in pixels for both the outer frame and the inner key.
        /// </summary>
        public int FrameRadious { get; set; }

		private enum ImageType
		{
			Normal,
			Press,
			MouseOver
		}

		/// <summary>
		/// Bitmaps for each look, owned by this button and disposed in DestroyFrames; null until
		/// the first paint with a created handle.
		/// </summary>
		private Dictionary<ImageType, Image> _frames = null;

		#region Constructor
		public KeyButton()
		{
			
            KeyID = 0;
            this.FlatStyle = FlatStyle.Flat;
            this.BackColor = Color.Transparent;
            this.ForeColor = KeyBoardData.FontColor;
            KeyFrameColor = KeyBoardData.KeyFrameColor;
            HoverBackColor = KeyBoardData.HoverBackColor;
            PressBackColor = KeyBoardData.PressBackColor;
            NormalBackColor = KeyBoardData.NormalBackColor;
            FrameRadious = KeyBoardData.FrameRadious;
            
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.FlatStyle = FlatStyle.Flat;
            this.FlatAppearance.BorderSize = 0;
            // Keys start square, KeySize pixels on each side.
            this.Size = new Size(KeyBoardData.KeySize, KeyBoardData.KeySize);

            _KeyFont = FontMode.Big;
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", (float)KeyBoardData.FontSize, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
           
			// UserPaint hands all drawing to OnPaint, ResizeRedraw repaints on resize, and the
			// double-buffer flags stop flicker while the state images swap.
			this.SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
		}
		#endregion

        #region Touch Methods

        [DllImport("user32", EntryPoint = "GetMessageExtraInfo", SetLastError = true,
        CharSet = CharSet.Auto, ExactSpelling = true,
        CallingConvention = CallingConvention.StdCall)]
        private static extern IntPtr GetMessageExtraInfo();

        /// <summary>
        /// Signature that Windows places in the extra info of mouse messages it makes from touch or
        /// pen input.
        /// </summary>
        const UInt32 MOUSEEVENT_FROMTOUCH = 0xFF515700;

        // true if it's a touch event, false if it's regular mouse input
        private bool IsFromTouch()
        {
            IntPtr extraInfo = GetMessageExtraInfo();

            // out of the 4 bytes that make up the ULONG value that's returned by GetMessageExtraInfo(),
            // the upper 3 are checked to identify the pointer ID that was used
            return ((MOUSEEVENT_FROMTOUCH == ((int)extraInfo & MOUSEEVENT_FROMTOUCH)));
        }

        /// <summary>
        /// Pointer messages for touch input, handled in WndProc instead of by the base button.
        /// </summary>
        const int WM_POINTERUPDATE = 0x0245;
        const int WM_POINTERDOWN = 0x0246;
        const int WM_POINTERUP = 0x0247;
        const int WM_POINTERCAPTURECHANGED = 0x024C;

        
        #endregion

		#region Mouse Events
		/// <summary>
		/// The base call runs first so the button's own mouse handling happens before the pressed
		/// look is set.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
		    

            base.OnMouseDown(e);
			IsPressed = true;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			IsPressed = false;
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			IsMouseOver = true;
		}

		/// <summary>
		/// Leaving clears hover only; a button still held down stays pressed until mouse up.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			IsMouseOver = false;
		}
		#endregion

		/// <summary>
		/// Both change hooks only invalidate, so the next OnPaint picks the matching bitmap;
		/// derived keys can override them to react to state changes.
		/// </summary>
		protected virtual void OnIsMouseOverChange(EventArgs e)
		{
			Invalidate();
		}

		protected virtual void OnIsPressedChange(EventArgs e)
		{
			
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			//Here it's important to first call parent's method, since 'base.OnPaint()' will "clear" the background
			//and thus will strip of the image I drew in CreateButtonBackground(), if I've called it right away.
			base.OnPaintBackground(e);
			// Only selects BackgroundImage; the bitmap itself is drawn as the control's
			// background.
			DrawButtonBackground(e.Graphics);

            // The key's Image is stretched over the whole client area, whatever its own aspect
            // ratio.
            if (this.Image != null)
            {
                Rectangle destRect = this.ClientRectangle;
                e.Graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
                e.Graphics.DrawImage(this.Image, destRect, 0, 0, this.Image.Width, this.Image.Height, GraphicsUnit.Pixel);
            }

            // Text is drawn last so it sits on top of the background and image, centred both ways
            // in ForeColor.
            if(!string.IsNullOrEmpty(this.Text))
            {
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font,
                    this.ClientRectangle, this.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
		}
		#region Private daw methods
		/// <summary>
		/// Builds the bitmaps on first use, then picks one by priority: a latched toggle key shows
		/// pressed, then a mouse press or touch, then hover, else normal. Each lookup is guarded,
		/// so a missing entry leaves the previous background in place.
		/// </summary>
		void DrawButtonBackground(Graphics graphics)
		{
			if (_frames == null || _frames.Count == 0)
			{
				CreateFrames();
			}

            if (KeyPressButton && KeyPressStatus)
            {
                if (_frames.ContainsKey(ImageType.Press))
                {
                    this.BackgroundImage = _frames[ImageType.Press];
                }
            }
            else
            {
                if (IsPressed || IsTouch)
                {
                    
                    if (_frames.ContainsKey(ImageType.Press))
                    {
                        this.BackgroundImage = _frames[ImageType.Press];
                    }
                }
                else if (IsMouseOver)
                {
                    if (_frames.ContainsKey(ImageType.MouseOver))
                    {
                        this.BackgroundImage = _frames[ImageType.MouseOver];
                    }
                }
                else
                {
                    if (_frames.ContainsKey(ImageType.Normal))
                    {
                        this.BackgroundImage = _frames[ImageType.Normal];
                        
                    }
                }
            }
		}

		/// <summary>
		/// Sizes all bitmaps to the current client area. With no window handle yet it returns early
		/// and leaves the cache empty.
		/// </summary>
		private void CreateFrames()
		{
			DestroyFrames();
			if (!this.IsHandleCreated)
			{
				return;
			}
            if (_frames == null)
            {
                _frames = new Dictionary<ImageType, Image>
				{
					{ ImageType.Normal, CreateBackgroundImg(this.KeyFrameColor, this.NormalBackColor) },
					{ ImageType.MouseOver, CreateBackgroundImg(KeyFrameColor, this.HoverBackColor) },
					{ ImageType.Press, CreateBackgroundImg(KeyFrameColor, this.PressBackColor) }
				};
            }
		}

		/// <summary>
		/// Bitmaps are released only on an explicit dispose; finally makes sure the base dispose
		/// still runs if releasing one throws.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					DestroyFrames();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Disposes each cached bitmap and empties the dictionary but keeps the dictionary object;
		/// the loop only reads the dictionary, and Clear comes after it.
		/// </summary>
		private void DestroyFrames()
		{
			if (_frames != null)
			{
				if (_frames.Count > 0)
				{
					foreach (ImageType imageType in _frames.Keys)
					{
						_frames[imageType].Dispose();

					}
					_frames.Clear();
				}
			}
		}

        /// <summary>
        /// Returns a new bitmap of the client size that the caller owns. Width and height are
        /// raised to at least 1 because a Bitmap cannot have a zero side, and the transparent clear
        /// keeps pixels outside the rounded shape see-through.
        /// </summary>
        private Image CreateBackgroundImg(Color frameClr, Color keyClr)
        {
            Rectangle clientRectangle = this.ClientRectangle;

            if (clientRectangle.Width <= 0)
                clientRectangle.Width = 1;

            if (clientRectangle.Height <= 0)
                clientRectangle.Height = 1;

            Image img = new Bitmap(clientRectangle.Width, clientRectangle.Height);

            using (Graphics graphics = Graphics.FromImage(img))
            {
                graphics.Clear(Color.Transparent);

                DrawRoundButton(graphics, clientRectangle, frameClr, keyClr);
            }
            return img;
        }

        /// <summary>
        /// Fills the whole shape in the frame color, then fills a rectangle inset by 3 pixels in
        /// the key color, leaving a 3 pixel ring. Example: a 60 by 60 client gives a 59 by 59 frame
        /// at (0, 0) and a 53 by 53 key at (3, 3); with FrameRadious 10 both stay rounded, but with
        /// 30 they fall back to square corners because 59 - 60 is not above 0.
        /// </summary>
        private void DrawRoundButton(Graphics g, Rectangle rectangle, Color frameClr, Color keyClr)
        {
            SmoothingMode origSmoothingMode = g.SmoothingMode;
            try
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;

                Rectangle frame = rectangle;
                // One pixel comes off width and height so the right and bottom edges fall inside
                // the bitmap.
                frame.Width -= 1;
                frame.Height -= 1;

                int diameter = (frame.Height - FrameRadious * 2) > 0 && (frame.Width - FrameRadious * 2) > 0 ? FrameRadious : 0;
                using (GraphicsPath gp = CreateRoundRectangle(frame, diameter))
                {
                    using (Brush brush = new SolidBrush(frameClr))
                    {
                        g.FillPath(brush, gp);
                    }
                }
                // Draw the button.
                int borderWidth = 3;
                Rectangle key = frame;
                // A frame 6 pixels or less across keeps its full rectangle for the key fill, so
                // the key color covers the frame color entirely.
                if (frame.Width > borderWidth * 2 && frame.Height > borderWidth * 2)
                {
                    key.X += borderWidth;
                    key.Y += borderWidth;
                    key.Width -= (2 * borderWidth);
                    key.Height -= (2 * borderWidth);
                }

                int keyCornerWidth = (key.Height - FrameRadious * 2) > 0 && (key.Width - FrameRadious * 2) > 0 ? FrameRadious : 0;
                using (GraphicsPath gp = CreateRoundRectangle(key, keyCornerWidth))
                {
                    using (Brush brush = new SolidBrush(keyClr))
                    {
                        g.FillPath(brush, gp);
                    }
                }
            }
            finally
            {
                g.SmoothingMode = origSmoothingMode;
            }
        }

        /// <summary>
        /// Builds a clockwise outline from the top-left corner: each corner is a quarter arc inside
        /// a square of twice the radius, starting at 180, 270, 0 and 90 degrees, with straight
        /// lines between them, and CloseFigure joins the end back to the start. A radius of zero or
        /// less gives a plain rectangle.
        /// </summary>
        private GraphicsPath CreateRoundRectangle(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            if (cornerRadius <= 0)
            {
                roundedRect.AddRectangle(rect);
                return roundedRect;
            }

            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);

            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);

            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);

            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);

            roundedRect.CloseFigure();

            return roundedRect;
        }

		#endregion
        /// <summary>
        /// Only the four pointer messages are handled here, and they never reach the base handler;
        /// every other message goes to the base button. A pointer down sets the touch flag and
        /// raises Click at once through PerformClick, a pointer up clears the flag, and each
        /// handled pointer message ends in a repaint.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_POINTERUPDATE:
                case WM_POINTERDOWN:
                case WM_POINTERUP:
                case WM_POINTERCAPTURECHANGED:
                    break;
                default:
                    base.WndProc(ref m);
                    return;
            }

            switch (m.Msg)
            {
                case WM_POINTERDOWN:
                    IsTouch = true;
                    PerformClick();
                    break;
                case WM_POINTERUP:
                    IsTouch = false;
                    break;
                case WM_POINTERUPDATE:
                    break;
            }
            Invalidate();
        }
        

	}
}
