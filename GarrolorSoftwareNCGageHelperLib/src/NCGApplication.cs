/*
 * Provides shared static helpers for a WPF measurement application, plus a base class that raises
 * property-change notifications. The helpers turn nominal and tolerance values into limits and a
 * Good, warning or out-of-tolerance status. They also convert colours, font sizes and screen units
 * between WinForms and WPF, load images, show dialogs with an owner wired up, create and delete
 * directories, and end external processes. Every tolerance helper goes through IsOneSideTolerance,
 * so a zero nominal and zero lower tolerance with a nonzero upper tolerance is treated as a zone
 * starting at 0. The GetImage overloads funnel into the Stream overload, which decodes the whole
 * image and freezes it. The status brushes are frozen in the static constructor and later matched
 * by reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Interop;
using System.Windows.Controls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Diagnostics;
using HelperLib.Constant;

using Point = System.Windows.Point;
using Brush = System.Windows.Media.Brush;
using Brushes = System.Windows.Media.Brushes;
using Color = System.Windows.Media.Color;
using Pen = System.Windows.Media.Pen;
using Image = System.Drawing.Image;
using FontFamily = System.Windows.Media.FontFamily;
using Application = System.Windows.Application;

namespace Garrolor.Software.NCGage.HelperLib
{
    /// <summary>
    /// Keeps process-wide state in public static fields and properties, so any assignment is seen
    /// by every caller; field initializers run before the static constructor body, which freezes
    /// the brushes declared further down.
    /// </summary>
    public static class NCGApplication
    {
        public const double INCHTOMM = 25.4;

        /// <summary>
        /// 10E-9 equals 1e-8; IsNullOrZero treats any magnitude below it as zero, so 5e-9 counts as
        /// zero while 2e-8 does not.
        /// </summary>
        public static readonly double MIN_VALUE = 10E-9;

        public static readonly Point ZeroPoint = new Point(0, 0);

        public static string DFQExtension = ".dfq";
        public static string DFXExtension = ".dfx";
        public static string DFDExtension = ".dfd";

        public static int ScatterPlotPadding = 30;

        public static string AppDataPath { get; set; }

        /// <summary>
        /// ForceCreateDirectory prefixes this path onto any relative directory it receives, so it
        /// must be set before relative paths are passed there.
        /// </summary>
        public static string LocalUserPath { get; set; }


        public static string ExecutablePath { get; }

        public static bool IsNCFile(string strName)
        {
            // Path.GetExtension keeps the leading dot, hence the "." prefix on the constant; both
            // sides are lower-cased so case is ignored, and a name without an extension yields an
            // empty string that never matches.
            var strExename = System.IO.Path.GetExtension(strName);
            return strExename.ToLower() == "." + ConstantDef.PCD_FILE_EXTENSION.ToLower();
        }

        public static bool IsNullOrZero(double? value)
        {
            // NaN is grouped with null and near-zero, so all three count as "no value" for the
            // tolerance helpers; the casts are reached only after the null check short-circuits.
            return ((value == null) || (Double.IsNaN((double)value) == true) || (Math.Abs((double)value) < MIN_VALUE));
        }

        public static bool IsNotNullOrZero(double? value)
        {
            return (IsNullOrZero(value) == false);
        }

        public static bool IsPositiveIntegerValue(string strValue)
        {
            // Digits only, with at least one nonzero digit: "007" and "10" match, while "0", "",
            // "+5" and "1.0" do not.
            var pattern = "^[0-9]*[1-9][0-9]*$";
            return Regex.IsMatch(strValue, pattern);
        }

        public static bool IsNumericValue(this string strValue)
        {
            // Accepts an optional sign, comma-separated digit groups and an optional fraction, and
            // an exponent may only follow that fraction: "-1,234.5e-3" matches, while "1e5", ".5"
            // and "1.5e+3" do not.
            return Regex.IsMatch(strValue, @"^[+-]?\d+(,\d+)*(\.\d+([eE]-?\d+)?)?$");
        }

        public static bool IsOneSideTolerance(double? nominal, double? lowerTol, double? upperTol)
        {
            // One-sided means nominal and lower tolerance are both absent or zero and only the
            // upper tolerance is set, so (0, 0, 0.05) describes a zone from 0 up to 0.05.
            return (IsNullOrZero(nominal) && IsNullOrZero(lowerTol) && IsNotNullOrZero(upperTol));
        }

        public static double? GetToleranceZone(double? nominal, double? lowerTol, double? upperTol, double percentage = 1.0d)
        {
            // For a one-sided zone the lower tolerance is forced to 0, so a null or NaN lower
            // value cannot propagate into the subtraction.
            if (IsOneSideTolerance(nominal, lowerTol, upperTol))
                lowerTol = 0;

            // Lifted nullable arithmetic makes the zone null if either tolerance is null. Example:
            // lower -0.1, upper 0.3 and percentage 0.5 give 0.4 * 0.5 = 0.2.
            var toleranceZone = (upperTol - lowerTol) * percentage;

            return toleranceZone;
        }

        public static double? GetUpperTolerance(double? nominal, double? lowerTol, double? upperTol, double percentage = 1.0d)
        {
            // A one-sided zone starts at 0, so its upper tolerance is simply the scaled zone:
            // upper 0.05 with percentage 0.8 gives 0.04.
            if (IsOneSideTolerance(nominal, lowerTol, upperTol))
                return GetToleranceZone(nominal, lowerTol, upperTol, percentage);
            
            // The band is scaled around its midpoint, not around 0. Example: lower -0.1, upper
            // 0.3, percentage 0.5 gives mid 0.1, zone 0.2 and side 0.1, so the result is 0.2; with
            // percentage 1 the original 0.3 comes back.
            var mid = (upperTol + lowerTol) / 2;
            var tolZone = GetToleranceZone(nominal, lowerTol, upperTol, percentage);
            var sideTol = tolZone / 2;

            return (mid + sideTol);
        }

        public static double? GetLowerTolerance(double? nominal, double? lowerTol, double? upperTol, double percentage = 1.0d)
        {
            // A one-sided zone keeps its lower edge at 0 whatever the percentage, matching
            // GetUpperTolerance.
            if (IsOneSideTolerance(nominal, lowerTol, upperTol))
                return 0;

            // Mirrors GetUpperTolerance: lower -0.1, upper 0.3 and percentage 0.5 give 0.1 - 0.1 =
            // 0.0.
            var mid = (upperTol + lowerTol) / 2;
            var tolZone = GetToleranceZone(nominal, lowerTol, upperTol, percentage);
            var sideTol = tolZone / 2;

            return (mid - sideTol);
        }

        public static double? GetUSL(double? nominal, double? lowerTol, double? upperTol, double percentage = 1.0d)
        {
            // Setting nominal to 0 stops a null or NaN nominal from turning the sum into null or
            // NaN; the zeroed nominal still passes IsOneSideTolerance in the nested call.
            if (IsOneSideTolerance(nominal, lowerTol, upperTol))
                nominal = 0;
            
            // Gives the absolute upper limit: nominal 10 with tolerances -0.1/+0.3 at percentage 1
            // gives 10.3, and a one-sided 0.05 zone gives 0.05.
            return (nominal + GetUpperTolerance(nominal, lowerTol, upperTol, percentage));
        }

        public static double? GetLSL(double? nominal, double? lowerTol, double? upperTol, double percentage = 1.0d)
        {
            if (IsOneSideTolerance(nominal, lowerTol, upperTol))
                nominal = 0;

            // Gives the absolute lower limit: nominal 10 with tolerances -0.1/+0.3 gives 9.9, and
            // a one-sided zone gives 0.
            return (nominal + GetLowerTolerance(nominal, lowerTol, upperTol, percentage));
        }

        /// <summary>
        /// Non-nullable counterpart used by GetResultStatus: it rewrites nominal and lower
        /// tolerance in place so that deviations are measured from 0 for a one-sided zone; NaN
        /// inputs qualify because IsNullOrZero counts NaN as zero.
        /// </summary>
        public static void HandleOneSideTolerance(ref double nominal, ref double lowerTol, double upperTol)
        {
            if (IsOneSideTolerance(nominal, lowerTol, upperTol))
            {
                nominal = 0;
                lowerTol = 0;
            }
        }

        public static string ListToValue<T>(List<T> sourceList, string separator = "")
        {
            // Null and empty lists both yield an empty string, never null.
            if ((sourceList == null) || (sourceList.Any() == false))
                return string.Empty;

            var sb = new StringBuilder();

            if (string.IsNullOrEmpty(separator) == false)
            {
                // Each element is followed by the separator and the trailing one is cut off
                // afterwards, so [1, 2, 3] with ", " becomes "1, 2, 3"; elements must be non-null
                // because ToString is called on each.
                sourceList.ForEach(p => sb.Append(string.Format("{0}{1}", p.ToString(), separator)));
                sb.Remove(sb.Length - separator.Length, separator.Length);
            }
            else
            {
                sourceList.ForEach(p => sb.Append(p.ToString()));
            }

            return sb.ToString();
        }

        public static int GetCount(string strSource, string pattern)
        {
            if (string.IsNullOrWhiteSpace(strSource))
                return 0;

            // The pattern is a regular expression, not literal text, so "." matches any character;
            // matches do not overlap, so "aa" occurs 2 times in "aaaa".
            var matches = Regex.Matches(strSource, pattern);
            return matches.OfType<Match>().Count();
        }

        public static double GetTextWidth(System.Windows.Controls.TextBlock textBlock)
        {
            // Measures with the text block's own font settings and the current thread culture; the
            // width is in WPF device-independent units for a single unwrapped line.
            var ft = new FormattedText(textBlock.Text,
                System.Threading.Thread.CurrentThread.CurrentCulture,
                textBlock.FlowDirection,
                new Typeface(textBlock.FontFamily, textBlock.FontStyle, textBlock.FontWeight, textBlock.FontStretch),
                textBlock.FontSize, textBlock.Foreground);

            return ft.Width;
        }

        public static double GetTextWidth(string text, double fontSize, FontFamily fontFamily, System.Windows.FontStyle fontStyle, FontWeight fontWeight, FontStretch fontStretch)
        {
            var ft = new FormattedText(text,
                System.Threading.Thread.CurrentThread.CurrentCulture,
                System.Windows.FlowDirection.LeftToRight,
                new Typeface(fontFamily, fontStyle, fontWeight, fontStretch),
                fontSize, Brushes.Black);

            return ft.Width;
        }

        public static string GetValueString(double? value, int decimals)
        {
            if ((value == null) || (System.Double.IsNaN((double)value) == true))
                return string.Empty;

            // Builds a fixed-point format such as "{0:F2}", so 3.14159 with 2 decimals gives
            // "3.14", using the current culture's decimal separator.
            return string.Format("{0:F" + decimals + "}", value);
        }

        public static System.Windows.Media.Color ConvertColor(System.Drawing.Color color)
        {
            return System.Windows.Media.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static System.Drawing.Color ConvertColor(System.Windows.Media.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        public static System.Windows.Media.Brush ColorToBrush(System.Drawing.Color color)
        {
            return new System.Windows.Media.SolidColorBrush(ConvertColor(color));
        }

        public static System.Windows.Media.Brush ColorToBrush(System.Windows.Media.Color color)
        {
            return new System.Windows.Media.SolidColorBrush(color);
        }

        /// <summary>
        /// Treats WinForms sizes as points of 1/72 inch and WPF sizes as units of 1/96 inch, so 12
        /// becomes 16.
        /// </summary>
        public static double WinformFontSizeToWpfFontSize(double winformFontSize)
        {
            return (winformFontSize / 72.0d * 96.0d);
        }

        public static double WpfFontSizeToWinformFontSize(double winformFontSize)
        {
            // Inverse of the conversion above: 16 becomes 12.
            return (winformFontSize / 96.0d * 72.0d);
        }

        /// <summary>
        /// Scales by the ratio of the WPF work area, in device-independent units, to the primary
        /// screen's working area in pixels; at a 1920-unit area over 2880 pixels, 300 pixels become
        /// 200 units. Only the primary screen's ratio is used.
        /// </summary>
        public static double PixelsToDIU(int pixels, bool isWidth = true)
        {
            if (isWidth == true)
                return (pixels * SystemParameters.WorkArea.Width / Screen.PrimaryScreen.WorkingArea.Width);
            else
                return (pixels * SystemParameters.WorkArea.Height / Screen.PrimaryScreen.WorkingArea.Height);
        }

        /// <summary>
        /// Inverse of PixelsToDIU with the same primary-screen ratio; the int cast truncates, so
        /// 200.9 units at that ratio give 301.35, which becomes 301 pixels.
        /// </summary>
        public static int DIUToPixels(double value, bool isWidth = true)
        {
            if (isWidth == true)
                return (int)(value * Screen.PrimaryScreen.WorkingArea.Width / SystemParameters.WorkArea.Width);
            else
                return (int)(value * Screen.PrimaryScreen.WorkingArea.Height / SystemParameters.WorkArea.Height);
        }

        public static Screen GetScreen(Window window)
        {
            return Screen.FromHandle((new WindowInteropHelper(window)).Handle);
        }

        public static Rect GetWorkArea(DependencyObject obj)
        {
            // Accepts either a Window or an element hosted in one; only when neither yields a
            // window does it fall back to the system work area.
            var window = obj as Window;
            if (window == null)
                window = Window.GetWindow(obj);

            if (window == null)
                return SystemParameters.WorkArea;

            // window is typed as Window here, so this calls the Window overload instead of
            // recursing into this one.
            return GetWorkArea(window);
        }

        public static Rect GetWorkArea(Window window)
        {
            try
            {
                // Converts the screen's pixel working area into device-independent units; the Rect
                // is placed at (0,0), so only its size reflects that screen, not its position.
                var workingArea = GetScreen(window).WorkingArea;
                return new Rect(new System.Windows.Size(PixelsToDIU(workingArea.Width), PixelsToDIU(workingArea.Height)));
            }
            catch (Exception exc)
            {
                // Any failure while resolving the screen falls back to the system work area.
                return SystemParameters.WorkArea;
            }
        }

        public static BitmapImage GetImage(string imagePath)
        {
            if (File.Exists(imagePath) == true)
                return GetImage(new Uri(imagePath));

            return null;
        }

        public static BitmapImage GetImage(Uri uri)
        {
            // Uses the BitmapImage defaults, so unlike the stream overload the result is not
            // frozen.
            return new BitmapImage(uri);
        }

        public static BitmapImage GetImage(Image image, int imageWidth = -1, int imageHeight = -1)
        {
            if (image == null)
                return null;

            // A value of -1 keeps the source dimension; other values resize the image through the
            // Bitmap constructor.
            if (imageWidth == -1)
                imageWidth = image.Width;
            if (imageHeight == -1)
                imageHeight = image.Height;


            // The scaled bitmap can be disposed on return because the stream overload has already
            // decoded the PNG copy completely.
            using (var bitmap = new Bitmap(image, imageWidth, imageHeight))
            {
                return GetImage(bitmap);
            }
        }

		public static BitmapImage GetImage(Bitmap bitmap)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				// Re-encodes the bitmap as PNG, which keeps transparency, so the data can pass
				// through the WPF decoder.
				bitmap.Save(ms, ImageFormat.Png);
				// Save leaves the stream positioned at its end; without rewinding, the decoder
				// would see no data and the stream overload would return null.
				ms.Position = 0;
				return GetImage(ms);
			}
		}

        public static BitmapImage GetImage(Stream stream)
        {
            if (stream == null)
                return null;

            try
            {
                var bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                // With OnLoad, EndInit reads and decodes the whole stream at once, so callers may
                // dispose the stream as soon as this returns.
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.StreamSource = stream;
                bitmapImage.EndInit();
                // Freezing makes the image read-only and usable from threads other than the one
                // that created it.
                bitmapImage.Freeze();

                return bitmapImage;
            }
            catch (Exception ex)
            {
                // Any decoding failure, such as truncated or unsupported data, yields null instead
                // of an exception.
                return null;
            }
        }

        public static BitmapImage GetImage(byte[] dataArray)
        {
            if (dataArray == null)
                return null;

            // The stream can be disposed right after the call because decoding finishes inside
            // GetImage.
            using (var ms = new MemoryStream(dataArray))
            {
                return GetImage(ms);
            }
        }

        public static DrawingImage GetTransparentImage()
        {
            // A fully transparent 10 by 10 ellipse with a transparent pen gives an invisible image
            // source that still has a size.
            var geometryDrawing = new System.Windows.Media.GeometryDrawing(
                Brushes.Transparent,
                new Pen(Brushes.Transparent, 1.0d),
                new EllipseGeometry(new Rect(0.0d, 0.0d, 10.0d, 10.0d)));

            var imageSource = new DrawingImage(geometryDrawing);
            imageSource.Freeze();

            return imageSource;
        }

        /// <summary>
        /// 원하는 UIElement로 텍스트 입력하고 싶을 때 유용하다.
        /// </summary>
        public static void RaiseTextInputEvent(UIElement element, string text)
        {
            if (element == null)
                return;

            var inputManager = System.Windows.Input.InputManager.Current;

            var pKeyboardDevice = inputManager.PrimaryKeyboardDevice;
            // The composition targets the element directly, so the text goes to it whichever
            // element holds keyboard focus.
            var composition = new TextComposition(inputManager, element, text);

            var pTextCompositionEventArgs =
              new TextCompositionEventArgs(pKeyboardDevice, composition);

            // The same args object is raised first as the tunnelling preview event and then as the
            // bubbling event, in the order of real keyboard input; because it is reused, a preview
            // handler that sets Handled also marks the second event handled, so ordinary TextInput
            // handlers skip it.
            pTextCompositionEventArgs.RoutedEvent = UIElement.PreviewTextInputEvent;
            element.RaiseEvent(pTextCompositionEventArgs);

            pTextCompositionEventArgs.RoutedEvent = UIElement.TextInputEvent;
            element.RaiseEvent(pTextCompositionEventArgs);
        }

        public static byte[] File2Bytes(string path)
        {
            if (!File.Exists(path))
            {
                // A missing file yields an empty array, not null, so callers cannot tell it apart
                // from an empty file.
                return new byte[0];
            }

            FileInfo fi = new FileInfo(path);
            // The buffer is sized from the file length; Convert.ToInt32 below throws
            // OverflowException for files longer than int.MaxValue bytes.
            byte[] buff = new byte[fi.Length];

            FileStream fs = fi.OpenRead();
            fs.Read(buff, 0, Convert.ToInt32(fs.Length));
            fs.Close();

            return buff;
        }

        /// <summary>
        /// 별도의 STAThread과 해당 스레드상의 Task를 생성하여 T타입의 Task를 생성한다.
        /// </summary>
        public static Task<T> StartSTATask<T>(Func<T> func)
        {
            // The completion source carries the outcome back from the dedicated thread: the
            // result, or any exception thrown by func, is stored on the returned task instead of
            // ending the thread with an error.
            var tcs = new TaskCompletionSource<T>();
            var thread = new Thread(() =>
            {
                try
                {
                    tcs.SetResult(func());
                }
                catch (Exception e)
                {
                    tcs.SetException(e);
                }
            });
            // The apartment state must be set before Start; WPF elements can only be created on an
            // STA thread.
            thread.SetApartmentState(ApartmentState.STA);
            // The thread is not marked as a background thread, so it keeps the process alive until
            // func returns.
            thread.Start();

            return tcs.Task;
        }

        /// <summary>
        /// 별도의 thread.sleep과 Task를 통해 interval 시간만큼 동기화 방식으로 Wait한다.
		///  -- Wait one second : NCGApplication.Wait(1000);
        /// </summary>
        public static void Wait(int interval)
        {
            // Blocks the calling thread for interval milliseconds while also occupying a
            // thread-pool thread, so a UI thread freezes for that time; a negative interval other
            // than -1 makes Sleep throw, and Wait rethrows it wrapped in an AggregateException.
            Task.Run(() => Thread.Sleep(interval)).Wait();
        }

        /// <summary>
        /// T타입의 부모 개체를 찾아 반환한다.
        /// </summary>
        public static T FindParent<T>(DependencyObject obj)
            where T : DependencyObject
        {
            try
            {
                // Walks only the logical tree, starting with obj itself, so obj is returned when
                // it already is a T; parents reachable only through the visual tree are never
                // visited.
                DependencyObject current = obj;
                while (current != null && !(current is T))
                {
                    current = LogicalTreeHelper.GetParent(current);
                }

                // Returns null when the root is reached without finding a T, or when obj is null.
                return current as T;
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// Status를 계산하여 반환한다.
		/// </summary>
		public static MeasurementResultStatus GetResultStatus(double value, double nominal, double lowerTol, double upperTol, double lowerWarning, double upperWarning)
		{
			// For a one-sided zone, nominal and lower tolerance become 0, so the deviation equals
			// the raw value and the band runs from 0 to upperTol.
			HandleOneSideTolerance(ref nominal, ref lowerTol, upperTol);

			// All limits, warning limits included, are compared against this deviation, so they
			// are relative to nominal. Example: with nominal 10, tolerance -0.1/+0.1 and warning
			// -0.05/+0.05, 10.07 is OutOfWarning, 10.2 is OutOfTol and 10.03 is Good.
			var deviation = value - nominal;

			if (double.IsNaN(deviation))
				return MeasurementResultStatus.Unknown;

			// A band counts only when both ends are numbers and the upper end exceeds the lower;
			// an inverted or zero-width band is ignored rather than failing every value.
			var hasTol = (!double.IsNaN(lowerTol) && !double.IsNaN(upperTol) && (upperTol > lowerTol));
			var hasWarn = (!double.IsNaN(lowerWarning) && !double.IsNaN(upperWarning) && (upperWarning > lowerWarning));

			if (hasTol == false && hasWarn == false)
				return MeasurementResultStatus.Unknown;

			if (hasTol == true)
			{
				// Limits are inclusive, so a deviation exactly on a limit is still inside;
				// tolerance is checked before warning, so OutOfTol wins when both are exceeded.
				if (deviation < lowerTol || deviation > upperTol)
					return MeasurementResultStatus.OutOfTol;
			}

			if (hasWarn == true)
			{
				if (deviation < lowerWarning || deviation > upperWarning)
					return MeasurementResultStatus.OutOfWarning;
			}

			return MeasurementResultStatus.Good;
		}

        /// <summary>
        /// Returns the directory it actually ensured, which differs from the argument when
        /// isFilePath strips a file name or a relative path is rebased, so callers should use the
        /// return value; blank input returns an empty string.
        /// </summary>
        public static string ForceCreateDirectory(string path, bool isFilePath = false)
        {
            if (string.IsNullOrWhiteSpace(path) == true)
                return string.Empty;

            var directoryName = path;
            if (isFilePath == true)
                directoryName = Path.GetDirectoryName(path);

            var root = Path.GetPathRoot(directoryName);

            // A relative path has an empty root and is placed under LocalUserPath: "Logs\\Run1"
            // with LocalUserPath "C:\\Data" becomes "C:\\Data\\Logs\\Run1".
            if (string.IsNullOrEmpty(root))
                directoryName = string.Format("{0}\\{1}", LocalUserPath, directoryName);

            // Parents are ensured first by recursion, which stops at the drive root: its
            // GetDirectoryName is null, and the blank check at the top returns at once for null.
            var parentDirectory = Path.GetDirectoryName(directoryName);
            if (Directory.Exists(parentDirectory) == false)
                ForceCreateDirectory(parentDirectory);

            // 디렉터리가 존재하지 않으면 생성한다.
            if (Directory.Exists(directoryName) == false)
                Directory.CreateDirectory(directoryName);

            // 경로 리턴
            return directoryName;
        }

        public static void DeleteDirectory(string directory)
        {
            try
            {
                // A directory that does not exist is not treated as an error.
                if (Directory.Exists(directory) == false)
                    return;

                var info = new DirectoryInfo(directory);
                info.Attributes = FileAttributes.Normal & FileAttributes.Directory;

                File.SetAttributes(directory, FileAttributes.Normal);

                // Directory.Delete without recursion removes only an empty directory, so each file
                // has its attributes reset and is deleted, and each subdirectory is emptied
                // recursively first.
                foreach (var p in Directory.GetFileSystemEntries(directory))
                {
                    if (File.Exists(p) == true)
                    {
                        File.SetAttributes(p, FileAttributes.Normal);
                        File.Delete(p);
                    }
                    else
                        DeleteDirectory(p);
                }
                Directory.Delete(directory);
            }
            catch (Exception ex)
            {
                // Failures are only written to the console and swallowed; a subdirectory that
                // fails stays non-empty, so its parent's Delete fails as well and the tree is left
                // partly removed.
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// WPF Window는 이 메서드를 호출하여 ShowDialog()를 호출하여야 표준 WPF 메시지박스와 동일하게 Dialog를 호출하고 결과를 구할 수 있다.
        /// </summary>
        /// <param name="dialog">Owner가 없는 메시지박스이면 MainWindow를 Owner로 설정한다.</param>
        /// <param name="form">WinFormLayout은 현재 폼을 dialog의 Owner로 설정한다.</param>
        public static bool? ShowDialog(System.Windows.Window dialog, System.Windows.Forms.Form form = null)
        {
            if (System.Windows.Application.Current != null)
            {
                // Off the UI thread, the call re-enters itself through Dispatcher.Invoke, which
                // blocks until the dialog closes and passes its result back; on the UI thread
                // CheckAccess is true and execution continues below.
                if (!Application.Current.CheckAccess())
                {
                    bool? ret = null;
                    Application.Current.Dispatcher.Invoke(new Func<bool?>(() => ret = NCGApplication.ShowDialog(dialog, form)));
                    return ret;
                }
            }
            
            
            if (dialog == null)
                return null;

            if (form != null)
            {
                // A WinForms owner is attached through its native handle via WindowInteropHelper,
                // because the WPF Owner property accepts only WPF windows.
                var owner = new WindowInteropHelper(dialog);
                owner.Owner = form.Handle;
            }
            else
            {
                if (Application.Current != null && Application.Current.MainWindow != null)
                {
                    // MainWindow becomes the owner only if it is a different window that is
                    // already loaded, since a window cannot own itself; the dialog takes
                    // MainWindow's icon only when it has none of its own.
                    if (!dialog.Equals(Application.Current.MainWindow))
                    {
                        if (Application.Current.MainWindow.IsLoaded)
                        {
                            dialog.Owner = Application.Current.MainWindow;
                            if (dialog.Icon == null)
                                dialog.Icon = Application.Current.MainWindow.Icon;
                        }
                    }
                }
            }   

            // The dialog is centred on whichever owner was set above and kept out of the taskbar,
            // so only the owner appears there.
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dialog.ShowInTaskbar = false;
            
            return dialog.ShowDialog();
        }

        public static string GetStatusMarkFromStatusBrush(SolidColorBrush statusBrush)
        {
			// The == operator compares brush references, so only the exact instances held in the
			// status fields below match; a separately created brush of the same colour gets the
			// unknown mark.
			if (statusBrush == OutStatusBrush)
				return OutStatusMark;
			else if (statusBrush == WarningStatusBrush)
				return WarningStatusMark;
			else if (statusBrush == GoodStatusBrush)
				return GoodStatusMark;

			return UnknownStatusMark;
        }

		/// <summary>
		/// Status Brush
		/// </summary>
		public static Brush GoodMask = Brushes.Transparent;
		/// <summary>
		/// ARGB with alpha 80 of 255 gives a translucent overlay colour; the unknown mask is grey
		/// at alpha 100.
		/// </summary>
		public static Brush WarningMask = new SolidColorBrush(Color.FromArgb(80, 255, 255, 0));
		public static Brush ErrorMask = new SolidColorBrush(Color.FromArgb(80, 255, 0, 0));
		public static Brush UnknownMask = new SolidColorBrush(Color.FromArgb(100, 100, 100, 100));

		/// <summary>
		/// These are matched by reference in GetStatusMarkFromStatusBrush, so replacing one of
		/// these fields changes which brush is recognised.
		/// </summary>
		public static SolidColorBrush GoodStatusBrush = Brushes.Green;
		public static SolidColorBrush WarningStatusBrush = Brushes.Yellow;
		public static SolidColorBrush OutStatusBrush = Brushes.Red;
		public static SolidColorBrush UnknownStatusBrush = Brushes.LightGray;

        public static string GoodStatusMark = "✔";
        public static string WarningStatusMark = "!";
        public static string OutStatusMark = "✖";
        public static string UnknownStatusMark = "⚊";

        /// <summary>
        /// The static field initializers above have all run when this body executes, so every brush
        /// exists; freezing makes them read-only and shareable across threads.
        /// </summary>
        static NCGApplication()
        {
			GoodMask.Freeze();
			WarningMask.Freeze();
			ErrorMask.Freeze();
			UnknownMask.Freeze();

			GoodStatusBrush.Freeze();
			WarningStatusBrush.Freeze();
			OutStatusBrush.Freeze();
			UnknownStatusBrush.Freeze();

            ExecutablePath = System.IO.Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
        }

        public static Color GetComplementaryColor(Color color)
        {
            // Each channel is inverted and alpha is dropped, because FromRgb yields an opaque
            // colour: (255, 200, 0) becomes (0, 55, 255) at full opacity.
            byte red = (byte)(255 - color.R);
            byte green = (byte)(255 - color.G);
            byte blue = (byte)(255 - color.B);

            return Color.FromRgb(red, green, blue);
        }

        public static SolidColorBrush GetComplementaryBrush(Color color)
        {
            return (new SolidColorBrush(GetComplementaryColor(color)));
        }

        public static bool IsLightColor(Color color)
        {
            // Compares the sum of the three channels with 382 and ignores alpha: (200, 200, 0)
            // sums to 400 and counts as light, while (100, 100, 100) sums to 300 and does not.
            return ((color.R + color.G + color.B) >= 382);
        }

        public static int Decimals { get; set; }

		/// <summary>
		/// qs-STAT를 종료한다. 만약 프로세스가 실행중이면 최대 10번 반복해서 종료시킨다.
		/// </summary>
		public static void QuitQsStat()
		{
			// Makes up to 10 attempts one second apart; the loop ends on the first attempt that
			// completes without an exception, including one that finds no matching process.
			bool isClosed = false;
			int nTry = 0;
			while (isClosed == false && nTry < 10)
			{
				try
				{
					Bugout.WriteFile(DebugLevels.DebugEnabled, "Calling QuitQsStat() method...", false);
					// Processes are matched by name prefix and listed again on every attempt, so
					// processes that appear between attempts are caught too.
					var qsStatWorkers = Process.GetProcesses().Where(p => p.ProcessName.StartsWith("QS_STA") || p.ProcessName.StartsWith("QDAS_Q")).ToList();
					if (qsStatWorkers.Any())
					{
						Bugout.WriteFile(DebugLevels.DebugEnabled, "Closing qs-STAT...", false);

						qsStatWorkers.ForEach(worker =>
						{
							// WaitForExit blocks until each killed process has ended; an exception
							// here, such as Kill on a process that has already exited, abandons
							// the rest of this attempt, and processes killed so far stay ended.
							worker.Kill();
							worker.WaitForExit();
							worker.Dispose();
						});

						Bugout.WriteFile(DebugLevels.DebugEnabled, "qs-STAT is closed.", false);
					}
					isClosed = true;
				}
				catch (Exception exc)
				{
					isClosed = false;
					Bugout.WriteFile(DebugLevels.DebugEnabled, string.Format("ERROR: cannot close qs-STAT.\r\n --- {0}", exc.Message), false);
				}

				// After the tenth failed attempt the method returns without reporting the failure
				// to its caller.
				if (isClosed == false)
				{
					nTry++;
					Thread.Sleep(1000);
				}
			}
		}
    }

    /// <summary>
    /// Base for bindable classes: derived setters call SetProperty so PropertyChanged fires only on
    /// real changes, and the class can also be registered as a weak-event listener.
    /// </summary>
    public abstract class NotifyPropertyChanged : INotifyPropertyChanged, IWeakEventListener
    {
        public virtual bool ReceiveWeakEvent(System.Type managerType, object sender, System.EventArgs e)
        {
            // Reports every weak event as handled without acting on it; derived classes override
            // this to react.
            return true;
        }

        protected virtual void SetProperty<T>(ref T member, T val, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // object.Equals compares value types by value and reference types by their Equals
            // override; an unchanged value leaves the field as it is and raises nothing.
            if (object.Equals(member, val)) return;

            member = val;
            // CallerMemberName supplies the name, so a call from a property setter reports that
            // property without passing a string.
            RaisePropertyChanged(propertyName);
        }

        protected void RaisePropertyChanged<TProperty>(Expression<Func<TProperty>> propertyExpresssion)
        {
            try
            {
                // The lambda body must be a plain member access such as () => Name; anything else
                // fails the cast, the exception is swallowed and no event is raised.
                var memberExpression = (MemberExpression)propertyExpresssion.Body;
                this.RaisePropertyChanged(memberExpression.Member.Name);
            }
            catch (System.Exception ex)
            {
            }
        }

        protected virtual void RaisePropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChangedEventHandler handler = null;

            // The handler is copied under a lock on this instance and invoked outside it, so
            // handlers run without holding the lock and an unsubscribe between the check and the
            // call cannot leave the copy null.
            lock (this)
            {
                handler = this.PropertyChanged;
            }

            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public string GetPropertyName<TProperty>(Expression<Func<TProperty>> propertyExpresssion)
        {
            try
            {
                // Follows the same member-access rule as RaisePropertyChanged, but a non-member
                // expression yields null here.
                var memberExpression = (MemberExpression)propertyExpresssion.Body;
                return memberExpression.Member.Name;
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Conditional("DEBUG") removes every call to this method from builds without the DEBUG
        /// symbol, and DebuggerStepThrough makes the debugger step over it.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        [System.Diagnostics.DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
