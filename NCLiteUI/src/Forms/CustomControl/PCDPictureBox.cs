/*
 * Control that draws a logo stretched over its whole client area on a transparent background. The
 * constructor picks one logo from the icon resources by NCGUtility.OEM, falling back to a default.
 * When the NCGAGE_CHECK5 license category is active, that choice is replaced by a dedicated logo,
 * so the license check wins over the OEM choice. Painting errors are reported through
 * Bugout.CreateException instead of being thrown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ImageResource;
using Utilities;
using LicenseModelLib;
using Utility.NC.Metrology;

namespace NCLiteUI.Forms.CustomControl
{
    public class PCDPictureBox : Control
    {
        private Bitmap bitmap;
        private Container components = null;

        public PCDPictureBox()
        {
            // This style must be set before BackColor becomes Transparent, because WinForms
            // rejects a transparent back color on controls without it.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            BackColor = Color.Transparent;

            switch (NCGUtility.OEM)
            {
                case eOEMType.Pelvavel:
                    // Each resource is converted to a GDI bitmap handle and copied into a new
                    // Bitmap held by this control.
                    bitmap = new Bitmap(Image.FromHbitmap(IconResource.NCGAGELOGO_PELVAVEL.GetHbitmap()));
                    break;
                case eOEMType.Lorvelio:
                    bitmap = new Bitmap(Image.FromHbitmap(IconResource.NCGAGELOGO_LORVELIO.GetHbitmap()));
                    break;
                case eOEMType.Fenvilin:
                    bitmap = new Bitmap(Image.FromHbitmap(IconResource.NCGAGELOGO_FENVILIN.GetHbitmap()));
                    break;
                case eOEMType.Weltalio:
                    bitmap = new Bitmap(Image.FromHbitmap(IconResource.NCGAGELOGO_WELTALIO.GetHbitmap()));
                    break;
                case eOEMType.Selvotro:
                    bitmap = new Bitmap(Image.FromHbitmap(IconResource.NCGageLogo_Selvotro1.GetHbitmap()));
                    break;
                case eOEMType.Tome:
                    bitmap = new Bitmap(Image.FromHbitmap(IconResource.NCGAGELOGO_QUASATIA_TOME.GetHbitmap()));
                    break;
                default:
                    bitmap = new Bitmap(Image.FromHbitmap(IconResource.GarrolorLogo.GetHbitmap()));
                    break;
            }
            if (LicenseCategory.Instance.IsLicensedCategory(eFunctionCategory.NCGAGE_CHECK5))
                bitmap = new Bitmap(Image.FromHbitmap(IconResource.NCGAGELOGO_CHECK5.GetHbitmap()));

        }
        /// <summary>
        /// The logo bitmap is released here at finalization, not in Dispose.
        /// </summary>
        ~PCDPictureBox() 
        {
            bitmap.Dispose();
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            try
            {
                // Drawing to the client width and height stretches the logo to fit without keeping
                // its aspect ratio.
                pe.Graphics.DrawImage(bitmap, 0, 0, ClientRectangle.Width, ClientRectangle.Height);
            }
            catch (Exception e)
            { 
                Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(e);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Component Designer generated code

		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
