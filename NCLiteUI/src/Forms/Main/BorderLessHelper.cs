/*
 * Moves and resizes a borderless main form from raw mouse events, working from the screen cursor
 * position relative to the form's top-left corner. The owner forwards double-click,
 * left-button-down, button-up and move events to it. A press in the top 65 pixels starts a drag
 * that MouseMove then applies. A press while MouseMove has marked the cursor as inside the
 * 16-pixel bottom-right corner starts a corner resize, and button-up ends both. Flags in
 * Core.GlobalManager can block maximize toggling, or all move and resize handling.
 */
namespace NCLiteUI.Forms.Main
{
    using System.Drawing;
    using System.Windows.Forms;
    using NCLiteCore;

    public class BorderLessHelper
    {
        /// <summary>
        /// Band in pixels below the form's top edge that counts as the caption for dragging and for
        /// double-click maximize.
        /// </summary>
        private const double CaptionHeigth = 65;
        private int _minimumWidth = 1280;
        private int _minimumHeight = 1024;
        private Form_Main _mainForm;
        private int posX;
        private int posY;
        private bool drag;
        /// <summary>
        /// Only MouseLeftDoubleClick changes this, so a maximize made any other way is not
        /// reflected here.
        /// </summary>
        private bool maximized;
        private bool onFullScreen = false;
        private bool on_MinimumSize;
        private bool onCornerBottomRight;
        private bool movingCornerBottomRight;

        public BorderLessHelper(Form_Main mainForm, int miniWidth, int minHeight) 
        {
            _minimumWidth = miniWidth;
            _minimumHeight = minHeight;
            _mainForm = mainForm;
        }

        public void MouseLeftDoubleClick()
        {
            if (!Core.GlobalManager.ScreenResizeAllowed) { return; }
            var xPosition = Cursor.Position.X - _mainForm.Left;
            var yPosition = Cursor.Position.Y - _mainForm.Top;

            // A double-click inside the caption band flips between Normal and Maximized, using the
            // flag rather than reading WindowState.
            if (yPosition < CaptionHeigth)
            {
                if (maximized)
                {
                    _mainForm.WindowState = FormWindowState.Normal;
                    maximized = false;
                }
                else
                {
                    _mainForm.WindowState = FormWindowState.Maximized;
                    maximized = true;
                }
            }
        }

        /// <summary>
        /// The corner branch depends on onCornerBottomRight, which only MouseMove sets, so a move
        /// must reach the corner before the press for a resize to start.
        /// </summary>
        public void MouseLeftButtonDown()
        {
            var xPosition = Cursor.Position.X - _mainForm.Left;
            var yPosition = Cursor.Position.Y - _mainForm.Top;

            if (yPosition < CaptionHeigth)
            {
                // Stores the grab offset inside the form. For example, a cursor at screen
                // (500,120) over a form at (400,100) stores (100,20), and MouseMove subtracts it
                // to keep that point under the cursor.
                posX = xPosition;
                posY = yPosition;
                drag = true;
            }
            else
            {
                //// Check area for Corner Bottom Right
                if (onCornerBottomRight)
                {
                    movingCornerBottomRight = true;
                }
                else
                {
                    movingCornerBottomRight = false;
                }
            }
        }

        /// <summary>
        /// Ends any drag or corner resize and clears the minimum-size flag, so the next press
        /// starts fresh.
        /// </summary>
        public void MouseButtonUp()
        {
            drag = false;
            stopResizer();
        }

        public void MouseMove()
        {
            // This guard also blocks resizing, because the resize path runs only inside this
            // method.
            if (!Core.GlobalManager.ScreenMoveAllowed) { return; }
            if (drag)
            {
                _mainForm.Top = Cursor.Position.Y - posY;
                _mainForm.Left = Cursor.Position.X - posX;
                _mainForm.Cursor = Cursors.Default;
            }
            else
            {
                //// When the windows in FullScreen or Maximized, make no sense to start check resizers
                if (onFullScreen | maximized) { return; }

                // At or below the minimum, the form is pushed 2 pixels past it and the flag stops
                // the resize. For example, a minimum of 1280 and a width of 1280 gives 1282, and
                // the user must press again to resume.
                if (_mainForm.Width <= _minimumWidth)
                {
                    _mainForm.Width = _minimumWidth + 2;
                    on_MinimumSize = true;
                }

                if (_mainForm.Height <= _minimumHeight)
                {
                    _mainForm.Height = _minimumHeight + 2;
                    on_MinimumSize = true;
                }

                //// When the windows is in Minimum size, no way for resizing
                if (on_MinimumSize)
                {
                    stopResizer();
                }
                else
                {
                    startResizer();
                }

                // Corner hit test: both offsets within 16 pixels of the far edges. For example, a
                // 1400 by 1100 form needs x >= 1384 and y >= 1084.
                var xPosition = Cursor.Position.X - _mainForm.Left;
                var yPosition = Cursor.Position.Y - _mainForm.Top;

                //// Check area for Corner Bottom Right
                if (xPosition >= (_mainForm.Width - 16) && yPosition >= (_mainForm.Height - 16))
                {
                    _mainForm.Cursor = Cursors.SizeNWSE;
                    onCornerBottomRight = true;
                }
                else
                {
                    onCornerBottomRight = false;
                    _mainForm.Cursor = Cursors.Default;
                }

                
            }
        }

        /// <summary>
        /// Makes the bottom-right corner follow the cursor by setting the size to the cursor minus
        /// the form's location. It acts only while a corner press is active.
        /// </summary>
        private void startResizer()
        {
            if (movingCornerBottomRight)
            {
                _mainForm.Size = new Size(Cursor.Position.X - _mainForm.Location.X, Cursor.Position.Y - _mainForm.Location.Y);
            }
        }

        private void stopResizer()
        {
            movingCornerBottomRight = false;
            _mainForm.Cursor = Cursors.Default;
            on_MinimumSize = false;
        }
    }
}
