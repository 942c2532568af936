/*
 * Image control that loads a picture from a file path with System.Drawing, scales it to thumbnail
 * size and shows it as a WPF bitmap. The target size comes from the control's Height, else its
 * Width, else a 100-pixel height, keeping the picture's aspect ratio. Loading is queued on the
 * dispatcher at idle priority when ThumbImageSource changes. The conversion goes through a GDI
 * HBITMAP that is deleted afterwards.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Garrolor.Software.NCGage.WPFControls
{
    public class ThumbImage : Image
    {
        /// <summary>
        /// The instance handler runs only when the sender is a ThumbImage.
        /// </summary>
        public static DependencyProperty ThumbImageSourceProperty =
            DependencyProperty.Register("ThumbImageSource", typeof(string),
            typeof(Image), new FrameworkPropertyMetadata(OnThumbImageSourceChanged));

        public string ThumbImageSource
        {
            get { return (string)GetValue(ThumbImageSourceProperty); }
            set { SetValue(ThumbImageSourceProperty, value); }
        }

        private static void OnThumbImageSourceChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            var treeView = sender as ThumbImage;
            if (treeView != null)
                treeView.OnThumbImageSourceChanged(args.NewValue as string);
        }

        #region OnThumbImageSourceChanged
        private void OnThumbImageSourceChanged(string strUri)
        {
            // Queued at ApplicationIdle, so the load runs after pending dispatcher work, and
            // Height and Width are read at that point; the path is captured at change time.
            Dispatcher.BeginInvoke(new Action<string>(p=>  SetImageSource(p)), DispatcherPriority.ApplicationIdle, strUri);
        }

        private void SetImageSource(string strUri)
        {
            var imageUri = new Uri(strUri, UriKind.RelativeOrAbsolute);
            
            // An absolute URI such as a file URI is turned into its local path; a relative one is
            // used as the original string.
            var filePath = imageUri.IsAbsoluteUri ? imageUri.LocalPath : strUri;
            
            var src = System.Drawing.Image.FromFile(filePath);

            // This overload also disposes src itself.
            SetImageSource(src);
            src.Dispose();
        }

        private void SetImageSource(System.Drawing.Image sourceImage)
        {
            if (sourceImage == null)
                return;

            int imageWidth = 0, imageHeight = 0;
            InitializeImageSize(sourceImage, out imageWidth, out imageHeight);

            var resizedImage = new System.Drawing.Bitmap(sourceImage, imageWidth, imageHeight);
            // The HBITMAP is a GDI object outside the garbage collector, so the finally block
            // deletes it even if the conversion throws.
            var hBitmap = resizedImage.GetHbitmap();
            BitmapSource source;
            try
            {
                source = Imaging.CreateBitmapSourceFromHBitmap(
                    hBitmap, IntPtr.Zero, Int32Rect.Empty,
                    BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                DeleteObject(hBitmap);
            }
            // The frozen source is copied into a WriteableBitmap that becomes the control's
            // Source.
            source.Freeze();
            Source = new WriteableBitmap(source);
            resizedImage.Dispose();
            sourceImage.Dispose();
        }

        [DllImport("gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        private void InitializeImageSize(System.Drawing.Image sourceImage, out int imageWidth, out int imageHeight)
        {
            // For example, a 400x300 picture gives a ratio of 1.333: Height 60 yields 80x60, Width
            // 120 alone yields 120x90, and neither set yields 133x100.
            var widthHeightRatio = (float)sourceImage.Width / (float)sourceImage.Height;

            // NaN means the dimension is unset (Auto), so an explicit Height takes precedence over
            // Width.
            if (!double.IsNaN(Height))
            {
                imageHeight = Convert.ToInt32(Height);
                imageWidth = Convert.ToInt32(widthHeightRatio * imageHeight);
            }
            else if (!double.IsNaN(Width))
            {
                imageWidth = Convert.ToInt32(Width);
                imageHeight = Convert.ToInt32(Width / widthHeightRatio);
            }
            else
            {
                imageHeight = 100;
                imageWidth = Convert.ToInt32(widthHeightRatio * imageHeight);
            }
        }
        #endregion
    }
}
