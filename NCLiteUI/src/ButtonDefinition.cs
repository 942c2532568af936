/*
 * Describes one screen button: an id, a tooltip, a button type, an enabled flag, an optional
 * screen-change text and a click callback that returns an eEventType. An icon is turned into an
 * image of Global.ScreenButtonSize at 32-bit depth through a temporary ImageList, while a bitmap
 * goes through Global.ImageFromBitmap. Both constructors start the button enabled. AddIcon or
 * AddBitmap can later replace the image, and DefaultImage returns it.
 */
using System.Drawing;
using System.Windows.Forms;

namespace NCLiteUI
{
    public class ButtonDefinition
    {
        
        #region private methods
        /// <summary>
        /// Adding the icon to the list renders it at the list's ImageSize; the image is read back
        /// before the list is disposed.
        /// </summary>
        private Image GetImageFrom(Icon ico)
        {
            ImageList list = new ImageList();
            list.ImageSize = Global.ScreenButtonSize;
            list.ColorDepth = ColorDepth.Depth32Bit;
            list.Images.Add(ico);
            Image result = list.Images[0];
            list.Dispose();
            return result;
        }
        private Image GetImageFrom(Bitmap bmp)
        {
            return Global.ImageFromBitmap(bmp);
        }
        #endregion

        #region public constructors
        /// <summary>
        /// Set from eventClick by both constructors and left null if null is passed.
        /// </summary>
        public EventClick Click = null;

        public delegate eEventType EventClick();

        public ButtonDefinition(string id, Icon ico, eButtonType etype, string tip, EventClick eventClick)
        {
            m_Image = GetImageFrom(ico);
            m_ebtntype = etype;
            m_TipMsg = tip;
            m_btnEnabled = true;
            m_btnID = id;
            Click = eventClick;
        }
        
        public ButtonDefinition(string id, Bitmap bmp, eButtonType etype, string tip, EventClick eventClick)
        {
            m_Image = GetImageFrom(bmp);
            m_ebtntype = etype;
            m_TipMsg = tip;
            m_btnEnabled = true;
            m_btnID = id;
            Click = eventClick;
        }
        #endregion
        #region public properties
        public string ButtonID
        {
            get { return m_btnID; }
            set { m_btnID = value; }
        }
        public string ToolTip
        {
            get { return m_TipMsg; }
            set { m_TipMsg = value; }
        }
        /// <summary>
        /// Neither constructor sets this, so it stays null until assigned.
        /// </summary>
        public string ChangeScreen
        {
            get { return m_ChangeScreenMsg; }
            set { m_ChangeScreenMsg = value; }
        }
        public eButtonType ButtonType
        {
            get { return m_ebtntype; }
            set { m_ebtntype = value; }
        }
        public bool Enabled
        {
            get { return m_btnEnabled; }
            set { m_btnEnabled = value; }
        }
        /// <summary>
        /// Write-only; it replaces the button image with the icon resized as in the constructor.
        /// </summary>
        public Icon AddIcon
        {
            set
            {
                m_Image = GetImageFrom(value);
            }
        }
        /// <summary>
        /// Write-only. It replaces the button image from a bitmap, resized like AddIcon.
        /// </summary>
        public Bitmap AddBitmap
        {
            set
            {
                m_Image = GetImageFrom(value);
            }
        }
        public Image DefaultImage
        {
            get { return m_Image; }
        }
        #endregion
        #region private class member declaration
        private string m_btnID;
        private string m_TipMsg;
        private string m_ChangeScreenMsg;
        private eButtonType m_ebtntype;
        private bool m_btnEnabled;
        private Image m_Image;
        #endregion
    }
}
