/*
 * Holds the UI's process-wide state and helpers as static members. These cover screen and form
 * geometry taken from the primary screen, cached image lists, font scaling, trial-license
 * counters, shared service objects, text box input filtering, and a factory that turns command
 * types into feature objects. Geometry fields are seeded once from the primary screen when the
 * type is first used, then refreshed by get_FrameWidth, get_FrameHeight, set_FeatureForm and the
 * reserved-size setters, so the order in which forms call these decides what later getters return.
 * Constructing an instance rewrites the static layout flags that UpdateControlsFitToScreen and
 * get_CommandImageList read. The KeyPress and TextChanged handlers share one stored text value.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using NCLiteCore;
using NCLiteCore.Commands;
using NCLiteUI.Code;

using HelperLib.Constant;
using Garrolor.Software.NCGage.HelperLib;
using ImageResource;
using Kinematics;
using NCLiteUI.Schema;
using NCLiteUI.Code.SetMachine;
using NCLiteUI.Code.Measure;
using NCLiteUI.Code.Calibration;
using NCLiteUI.Code.Move;
using NCLiteUI.Code.Construction;
using NCLiteUI.Forms;
using LicenseModelLib;
using System.Reflection;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting.Channels;
using NCLiteUI.Forms.CustomControl;
using NCLiteUI.Forms.CustomControl.Counter;
using NCLiteUI.Forms.CustomControl.ProgramView;
using GlobalResource;
using Utilities;
using Utility.NC.Metrology;
using System.Text.RegularExpressions;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;

#endregion

namespace NCLiteUI
{
    /// <summary>
    /// Every field the class uses is static, including those the constructor writes, so all
    /// instances share one state and creating an instance only re-runs the screen-size checks.
    /// </summary>
    public class Global : GlobalAccessors
    {
        /// <summary>
        /// Stays zero until set_MainHandle stores a window handle; get_MainHandle returns whatever
        /// was stored last.
        /// </summary>
        private static nint m_mainHandle;
        /// <summary>
        /// Remains an empty size until set_ScreenButtonSize is called; ImageFromIcon and
        /// ImageFromBitmap use it as their image list size, so it must be set before either is
        /// used.
        /// </summary>
        private static Size m_ScreenButtonSize;
        /// <summary>
        /// Logo image size; get_LogoImageList reads it once, clamps it to 96x96 if wider than 96,
        /// and writes the clamped size back here.
        /// </summary>
        private static Size m_LogoButtonSize;
        public const int ButtonSaveEvent = 80;
        public const int ButtonYesEvent = 90;
        public const int ButtonNoEvent = 100;
        /// <summary>
        /// Base tree-node icon size; on non-standard screens get_CommandImageList scales it by
        /// WidthRate and HeightRate, so 32x32 becomes 20x20 at the default 0.625.
        /// </summary>
        private static Size m_NodeImageSize = new Size(32, 32);
        private static ImageList m_TreeIcons = null;
        private static ImageList m_LogoIcons = null;
        private static ImageList m_EditingStatus = null;
        /// <summary>
        /// Built once at type initialisation by plain concatenation, so LocalUserPath needs a
        /// trailing separator for the log file to land inside that folder.
        /// </summary>
        public static string LogPath = NCGUtility.LocalUserPath + "ErrorLog.txt";
        /// <summary>
        /// Stays false until a Global instance is constructed on a screen at least the design size;
        /// read by UpdateControlsFitToScreen (which returns at once when true) and by the first
        /// get_CommandImageList call.
        /// </summary>
        private static bool StandardSolution = false;
        /// <summary>
        /// Design resolution of 1280x1024: the constructor compares the screen with both values,
        /// IsSmallWorkingArea compares with the height, and FormLimitWidth/FormLimitHeight expose
        /// them.
        /// </summary>
        private static int m_ScreenDesignWidth = 1280;
        private static int m_ScreenDesignHeight = 1024;
        /// <summary>
        /// Five-slot coordinate arrays; pointAdd and pointSub read only the first three slots of
        /// any array they are given.
        /// </summary>
        public static double[] gLocationWCS = new double[5];
        /// <summary>
        /// location value in MCS
        /// </summary>
        public static double[] gLocationMCS = new double[5];

        public static baseCode gDefaultUI = null;
        public static double[] gMachineCoord = new double[5];
        public static bool gIsTrial = false;

        public static int gExpiredDays = 0;

        public static Form_Register gRegisterDialogHandle = null;

        /// <summary>
        /// Scale applied to positions, sizes and tree icons on non-standard screens; at 0.625 the
        /// 1280x1024 design shrinks to 800x640.
        /// </summary>
        public static double WidthRate = 0.625;
        public static double HeightRate = 0.625;
        /// <summary>
        /// One shared Font instance each, assigned to many controls by UpdateControlsFitToScreen,
        /// so disposing any of them would affect every control that uses it.
        /// </summary>
        public static Font BigWestFont = new System.Drawing.Font("Segoe UI", 12, System.Drawing.FontStyle.Bold);
        public static Font SmallWestFont = new System.Drawing.Font("Segoe UI", 7, System.Drawing.FontStyle.Bold);
        public static Font BigArialFont = new System.Drawing.Font("MS Gothic", 12, System.Drawing.FontStyle.Bold);
        public static Font SmallArialFont = new System.Drawing.Font("MS Gothic", 7, System.Drawing.FontStyle.Bold);

        /// <summary>
        /// Static initialisers run in textual order, so these two must stay above the frame and
        /// sub-form fields, whose initialisers call get_ScreenWidth and get_ScreenHeight.
        /// </summary>
        private static int m_ScreenWidth = Screen.PrimaryScreen.Bounds.Width;
        private static int m_ScreenHeight = Screen.PrimaryScreen.Bounds.Height;
        /// <summary>
        /// The frame width starts as the full screen width; the height starts at 85 percent of the
        /// screen height (1080 gives 918) until get_FrameHeight overwrites it with screen height
        /// minus button row height.
        /// </summary>
        private static int m_FrameWidth = get_ScreenWidth();
        private static int m_FrameHeight = (int)(get_ScreenHeight() * 0.85);
        /// <summary>
        /// Starting sub-form size before set_FeatureForm replaces it: on 1920x1080 the width is
        /// 1248 and the height 653, since the casts truncate 653.4.
        /// </summary>
        private static int m_SubFormWidth = (int)(get_ScreenWidth() * 0.65);
        private static int m_SubFormHeight = (int)(get_ScreenHeight() * 0.605);

        /// <summary>
        /// Height of the bottom button row; the constructor lowers it to 54 on small working areas,
        /// and get_FrameHeight subtracts it from the screen height.
        /// </summary>
        private static int m_buttonLayoutHeight = 74;

        /// <summary>
        /// Fixed at type initialisation, so unlike m_ScreenHeight it does not change when
        /// ScreenSize is assigned; IsSmallWorkingArea reads this value.
        /// </summary>
        public static readonly int ScreenResolutionHeight = Screen.PrimaryScreen.Bounds.Height;
        /// <summary>
        /// Axis count read by GetCounterFontSize to choose the counter font size; it starts at 3
        /// until something assigns AxesNumber.
        /// </summary>
        private static int _axesNumber = 3;
        public static int AxesNumber { get { return _axesNumber; } set { _axesNumber = value; } }

        private static int m_SreenMaxHeight = Screen.PrimaryScreen.Bounds.Height;

        /// <summary>
        /// Display text made by wrapping the localised "none" resource string in hyphens on both
        /// sides.
        /// </summary>
        public static readonly string NONE_SYMBOL = "-" + StringRes.PCD_NONE_VALUE + "-";

        /// <summary>
        /// Default sub-form origin at x = 1 and y = 16.6 percent of screen height (1080 gives 179);
        /// set_FeatureForm replaces it with the feature form's own location.
        /// </summary>
        private static Point m_SubFormLocation = new Point(1, (int)(get_ScreenHeight() * 0.166));
        /// <summary>
        /// Returns the fixed design width, not the current screen width.
        /// </summary>
        public static int FormLimitWidth
        {
            get {
                return m_ScreenDesignWidth;
            }
        }
        public static int FormLimitHeight
        {
            get
            {
                return m_ScreenDesignHeight;
            }
        }
        /// <summary>
        /// The test is inclusive, so a screen exactly 1024 pixels tall counts as small while one
        /// 1050 tall does not.
        /// </summary>
        public static bool IsSmallWorkingArea()
        {
            return ScreenResolutionHeight <= m_ScreenDesignHeight;
        }

        /// <summary>
        /// Writes only static state: StandardSolution and possibly m_buttonLayoutHeight, whose
        /// effects outlive the instance and apply to every later caller.
        /// </summary>
        public Global()
        {

            // Both dimensions must reach the design size: 1920x1080 is standard, while 1280x800 is
            // not because its height falls short.
            if (m_ScreenWidth >= m_ScreenDesignWidth && m_ScreenHeight >= m_ScreenDesignHeight)
            {
                StandardSolution = true;
            }
            else
            {
                StandardSolution = false;
            }

            // Runs independently of the first check, so a 1280x1024 screen is both standard and a
            // small working area and gets the 54-pixel button row.
            if (IsSmallWorkingArea())
            {
                m_buttonLayoutHeight = 54;
            }
        }

        #region CounterManager
        /// <summary>
        /// Null until Init_CounterManager runs; get_CounterManager hands out this same instance to
        /// every caller.
        /// </summary>
        private static CounterManager m_counterManager = null;

        /// <summary>
        /// Each call builds a new manager and drops the reference to the previous one, so callers
        /// holding the old instance keep using it.
        /// </summary>
        public  static void Init_CounterManager()
        {
            m_counterManager = new CounterManager();            
        }

        public  static CounterManager get_CounterManager()
        {
            return m_counterManager;
        }
        #endregion

        #region NCClient
        /// <summary>
        /// Null until Init_NCClient runs; later Init calls replace the shared client the same way
        /// the counter manager is replaced.
        /// </summary>
        private static NCClient m_ncClient = null;

        public static void Init_NCClient()
        {
            m_ncClient = new NCClient();
        }

        public static NCClient get_NCClient()
        {
            return m_ncClient;
        }
        #endregion

        public static int NumberOfCharacters = 90;
        /// <summary>
        /// Trial limit that the licensing counter is compared against; at its starting value of 0
        /// any counter value meets the limit.
        /// </summary>
        private static int m_trialCountNumber = 0;
        private static int m_CounterForLicensing = 0;
        /// <summary>
        /// Setting the limit does not re-check the level; only the TrialLicenseCounter setter and
        /// UpdateLicenseCounter compare the counter with it.
        /// </summary>
        public static int TrialCountNumber
        {
            get
            {
                return m_trialCountNumber;
            }
            set
            {
                m_trialCountNumber = value;
            }
        }

        /// <summary>
        /// Uses the numeric build number when it is positive; otherwise returns the localised
        /// local-build message.
        /// </summary>
        public static string BuildNumber
        {
            get
            {
                if (VersionInfo.BuildNumber > 0)
                    return VersionInfo.BuildNumber.ToString();
                else
                    return StringRes.MSG_LOCAL_BUILD;
            }
        }

        /// <summary>
        /// Null until InitialLicenseControl stores one; GetLicenseType reports None while it is
        /// unset.
        /// </summary>
        private static LicenseControl m_licenseCtrl = null;

        public static void InitialLicenseControl(LicenseControl obj)
        {
            m_licenseCtrl = obj;
        }

        public static LicenseControl GetLicenseControl()
        {
            return m_licenseCtrl;
        }

        /// <summary>
        /// Lowers the licence function level to Level_2 once the counter reaches the trial limit,
        /// then passes the current counter to LicenseModel in both cases; nothing here raises the
        /// level again.
        /// </summary>
        public static void UpdateLicenseCounter()
        {
            if (m_CounterForLicensing >= m_trialCountNumber)
            {
                LicenseCategory.Instance.FunctionLevel = LicensePack.Level_2;
            }
            LicenseModel.UpdateTrialCounter(m_CounterForLicensing);
        }

        /// <summary>
        /// Returns None instead of throwing when no licence control has been registered yet.
        /// </summary>
        public static LicCtrlType GetLicenseType()
        {
            if (m_licenseCtrl != null)
            {
              return  m_licenseCtrl.LicenseType;
            }
            return LicCtrlType.None; 
        }

        /// <summary>
        /// Builds a branch label from the executing assembly's file version: the first three
        /// characters, with dots turned into underscores, wrapped as "R...SP2", so a version
        /// beginning "a.b" gives "Ra_bSP2".
        /// </summary>
        public static string MercurialBranchName
        {
            get
            {
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                // Substring needs at least three characters in the file version string, or it
                // throws.
                string productVersion = versionInfo.FileVersion.Substring(0, 3);
                return  "R" + productVersion.Replace(".", "_") + "SP2";
            }
        }

        /// <summary>
        /// Assigning the counter re-checks the trial limit at once, so setting it to a value at or
        /// above TrialCountNumber drops the function level to Level_2.
        /// </summary>
        public static int TrialLicenseCounter
        {
            get
            {
                return m_CounterForLicensing;
            }
            set
            {
                m_CounterForLicensing = value;
                if (m_CounterForLicensing >= m_trialCountNumber)
                {
                    LicenseCategory.Instance.FunctionLevel = LicensePack.Level_2;
                }
            }
        }

        /// <summary>
        /// Reports the creation time of the executing assembly's file on disk, which follows when
        /// the file was copied or installed rather than any stamp inside the assembly.
        /// </summary>
        public static System.DateTime BuildDate
        {
            get
            {
                FileVersionInfo versionInfo = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
                FileInfo fi = new FileInfo(versionInfo.FileName);
                DateTime retVal = fi.CreationTime;
                return retVal;
            }
        }

        public static string MercurialRevision { get{return VersionInfo.MercurialRevision;} }

        /// <summary>
        /// Creates a work offset whose name is the counter constant; getActiveWorkOffsetName turns
        /// that name into the counter display name.
        /// </summary>
        public static WorkOffsets getNoneWorkOffset()
        {
            WorkOffsets wo = new WorkOffsets();
            wo.gName = GlobalConstParameters.ConstCounter;
            return wo;
        }

        /// <summary>
        /// Maps the internal counter name to its display name so the "none" offset from
        /// getNoneWorkOffset reads as the counter; any other active offset name is returned
        /// unchanged.
        /// </summary>
        public static string getActiveWorkOffsetName()
        {
            GlobalManager gMgr = Core.GlobalManager;
            MachineManager machMgr = Core.MachineManager;
            string strWorkOffsetName;
            // string.Compare returns 0 only for equal strings under the current culture,
            // case-sensitive, so a name differing only in case is shown as it is.
            strWorkOffsetName = string.Compare(gMgr.ActiveWorkOffset.gName, GlobalConstParameters.ConstCounter) == 0 ? GlobalConstParameters.CounterName : gMgr.ActiveWorkOffset.gName;
            return strWorkOffsetName;
        }

        
        /// <summary>
        /// Shows or hides a whole row by walking every column at the given row index and applying
        /// the same flag to each cell's control.
        /// </summary>
        public static void EnableRowofTableLayoutPanel(TableLayoutPanel panel, int rowIndex, bool enable)
        {
            int colNum = panel.ColumnCount;
            for (int i = 0; i < colNum; i++)
            {
                //get the cell contol on TableLayoutPanel
                Control ctrl = panel.GetControlFromPosition(i, rowIndex);
                // Empty cells return null and are skipped; the chained assignment sets Visible and
                // then Enabled to the same value, so a hidden control is also disabled.
                if (ctrl != null)
                    ctrl.Enabled = ctrl.Visible = enable;
            }
        }

        #region METHODS
        /// <summary>
        /// Get the main window handle.
        /// </summary>
        /// <returns></returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate", Justification = "Do not change.")]
        public static nint get_MainHandle()
        {
            // Returns zero if set_MainHandle has not been called yet.
            return m_mainHandle;
        }

        /// <summary>
        /// Set the main window handle.
        /// </summary>
        /// <param name="handle"></param>
        public static void set_MainHandle(nint handle)
        {
            m_mainHandle = handle;
        }
        #endregion

        #region PROPERTIES
        /// <summary>
        /// Get the screen width after offset.
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static int get_ScreenWidthOffset(double rate)
        {
            // Scales the stored screen width and truncates, so 1920 at rate 0.333 gives 639.
            int width = (int)(m_ScreenWidth * rate);
            return width;

        }

        /// <summary>
        /// Get the screen height after offset.
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static int get_ScreenHeightOffset(double rate)
        {
            // Same truncating scale on the screen height: 1080 at 0.05 gives 54.
            int height = (int)(m_ScreenHeight * rate);
            return height;

        }

        /// <summary>
        /// Get the width of FORM_MAIN after offset.
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static int get_FrameWidthOffset(double rate)
        {
            // Uses the last stored frame width, which get_FrameWidth refreshes from the screen
            // width whenever it is called.
            int width = (int)(m_FrameWidth * rate);
            return width;
        }

        /// <summary>
        /// Get the height of FORM_MAIN after offset.
        /// </summary>
        /// <param name="rate"></param>

        public static int get_FrameHeightOffset(double rate)
        {
            // The stored frame height is either the 85 percent start value or, after any
            // get_FrameHeight call, screen height minus the button row height; SmartFontSize
            // depends on which of these is current.
            int height = (int)(m_FrameHeight * rate);
            return height;
        }

        /// <summary>
        /// Get the width of sub-form after offset.
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static int get_SubFormWidthOffset(double rate)
        {
            // Reflects whatever set_FeatureForm or FeatureFrameReservedWidth wrote last, or the 65
            // percent start value if neither has run.
            int width = (int)(m_SubFormWidth * rate);
            return width;
        }

        /// <summary>
        /// Get the height of sub-form after offset.
        /// </summary>
        /// <param name="rate"></param>
        /// <returns></returns>
        public static int get_SubFormHeightOffset(double rate)
        {
            int height = (int)(m_SubFormHeight * rate);
            return height;
        }
        
        /// <summary>
        /// Queries Core on every read rather than caching, so it tracks the current mode.
        /// </summary>
        public static bool IsManualPointsMode
        {
            get
            {
                return Core.ManualPoints();
            }
        }

        /// <summary>
        /// Assigning changes only the screen fields; frame values follow on the next get_FrameWidth
        /// or get_FrameHeight, while sub-form values and ScreenResolutionHeight stay as they are.
        /// </summary>
        public static Size ScreenSize
        {
            get
            {
                return new System.Drawing.Size(m_ScreenWidth, m_ScreenHeight);
            }
            set
            {
                m_ScreenWidth = value.Width;
                m_ScreenHeight = value.Height;
            }
        }

        /// <summary>
        /// Get the screen width.
        /// </summary>
        /// <returns></returns>
        public static int get_ScreenWidth()
        {
            // Returns the primary screen width read at startup unless ScreenSize has since been
            // assigned.
            return m_ScreenWidth;
        }        

        /// <summary>
        /// Get the screen height.
        /// </summary>
        /// <returns></returns>
        public static int get_ScreenHeight()
        {
            return m_ScreenHeight;
        }

        /// <summary>
        /// Get the current width of FORM_MAIN.
        /// </summary>
        /// <returns></returns>
        public static int get_FrameWidth()
        {
            // Reading has a side effect: the stored frame width is reset to the screen width,
            // which the Offset getter then uses.
            return m_FrameWidth = get_ScreenWidth();
        }

        /// <summary>
        /// Get the height of FORM_MAIN.
        /// </summary>
        /// <returns></returns>
        public static int get_FrameHeight()
        {
            // Recomputes and stores the frame height as screen height minus the button row: 1080 -
            // 74 = 1006, or on a small 1024-tall screen 1024 - 54 = 970.
            return m_FrameHeight = (int)((double)get_ScreenHeight() - (double)m_buttonLayoutHeight);
        }

        /// <summary>
        /// Get the width of active sub-form.
        /// </summary>
        /// <returns></returns>
        public static int get_SubFormWidth()
        {
            return m_SubFormWidth;
        }

        /// <summary>
        /// Get the height of active sub-form.
        /// </summary>
        /// <returns></returns>
        public static int get_SubFormHeight()
        {
            return m_SubFormHeight;
        }

        /// <summary>
        /// Write-only: the value is subtracted from the refreshed frame width, so reserving 400 on
        /// a 1920-wide screen gives a sub-form width of 1520.
        /// </summary>
        public static int FeatureFrameReservedWidth
        {
            set
            {
                m_SubFormWidth = get_FrameWidth() - value;
            }
        }

        /// <summary>
        /// Unlike the width setter, this stores the value directly as the sub-form height with no
        /// subtraction.
        /// </summary>
        public static int FeatureFrameReservedHeight
        {
            set
            {
                m_SubFormHeight = value;
            }
        }
        /// <summary>
        /// Assigning this after construction changes what the next get_FrameHeight subtracts.
        /// </summary>
        public static int ButtonLayoutHeight
        {
            get
            {
                return m_buttonLayoutHeight;
            }
            set 
            { 
                m_buttonLayoutHeight = value;
            }
        }

        /// <summary>
        /// Get the top-left point of active sub-form.
        /// </summary>
        /// <returns></returns>
        public static Point get_SubFormLocation()
        {
            // Starts at the default location and is replaced by set_FeatureForm.
            return m_SubFormLocation;
        }

        /// <summary>
        /// Set size of screen button.
        /// </summary>
        /// <param name="btnSize"></param>
        public static void set_ScreenButtonSize(Size btnSize)
        {
            // Must be called before ImageFromIcon, ImageFromBitmap or any other code that builds
            // image lists from this size.
            m_ScreenButtonSize = btnSize;
        }

        /// <summary>
        /// Must be called with a non-empty size before the first get_LogoImageList call, because
        /// that call fixes the logo list's image size.
        /// </summary>
        public static void set_LogoButtonSize(Size btnSize)
        {
            m_LogoButtonSize = btnSize;
        }

        /// <summary>
        /// Get size of screen button.
        /// </summary>
        /// <returns></returns>
        public static Size get_ScreenButtonSize()
        {
            return m_ScreenButtonSize;
        }

        #endregion

        #region image handling
        /// <summary>
        /// Get image from icon.
        /// </summary>
        /// <param name="ico"></param>
        /// <returns></returns>
        public static System.Drawing.Image ImageFromIcon(System.Drawing.Icon ico)
        {
            // Takes ownership of the icon: it is disposed after being copied into the temporary
            // list, so callers must not use it afterwards.
            ImageList tmpList = new ImageList();
            tmpList.ImageSize = Global.get_ScreenButtonSize();
            tmpList.ColorDepth = ColorDepth.Depth32Bit;
            tmpList.Images.Add(ico);
            ico.Dispose();
            // The image is fetched before the list is disposed; disposing the list first would
            // leave nothing to return.
            System.Drawing.Image result = tmpList.Images[0];
            tmpList.Dispose();
            return result;
        }

        /// <summary>
        /// Get image from bitmap.
        /// </summary>
        /// <param name="bmp"></param>
        /// <returns></returns>
        public static System.Drawing.Image ImageFromBitmap(System.Drawing.Bitmap bmp)
        {
            ImageList tmpList = new ImageList();
            tmpList.ImageSize = Global.get_ScreenButtonSize();
            tmpList.ColorDepth = ColorDepth.Depth32Bit;
            // GetHicon creates an unmanaged icon handle that Icon.FromHandle does not take over,
            // which is why DestroyIcon is called explicitly after the image is extracted.
            nint hIcon = bmp.GetHicon();
            Icon tmpIcon = Icon.FromHandle(hIcon);
            tmpList.Images.Add(tmpIcon);
            System.Drawing.Image result = tmpList.Images[0];
            tmpIcon.Dispose();
            // Frees the handle made by GetHicon; without this each call would leak a GDI icon
            // handle.
            DestroyIcon(hIcon);
            tmpList.Dispose();
            return result;
        }

        /// <summary>
        /// user32 import used only by ImageFromBitmap to release icon handles.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool DestroyIcon(nint hIcon);

        #endregion

        #region Sub Form
        /// <summary>
        /// The feature form registered through set_FeatureForm; held as a Control so only Control
        /// members are used elsewhere.
        /// </summary>
        static Control m_FeatureFrm = null;
        public static nint get_FeatureHandle()
        {
            // Returns a zero handle when no feature form is registered or it has been disposed, so
            // callers can test for zero instead of catching an exception.
            if (m_FeatureFrm != null && !m_FeatureFrm.IsDisposed)
                return m_FeatureFrm.Handle;
            else
                return IntPtr.Zero;
        }

        /// <summary>
        /// Registers the feature form and copies its sub-form location and size into the shared
        /// fields that the sub-form getters return.
        /// </summary>
        public static void set_FeatureForm(ref Form_Feature frmCtrl)
        {
            m_FeatureFrm = frmCtrl;
            // The small-area layout is applied before the location and size are read, so the
            // stored values reflect the reduced layout; reversing these steps would store the
            // full-size values.
            if (IsSmallWorkingArea())
            {
                frmCtrl.SmallWorkingAreaForm();
            }

            m_SubFormLocation = frmCtrl.SubFormLocation();
            m_SubFormHeight = frmCtrl.SubFormSize().Height;            
            m_SubFormWidth = frmCtrl.SubFormSize().Width;
        }


        public static Control get_FeatureForm()
        {
            return m_FeatureFrm;
        }
        #endregion

        /// <summary>
        /// user32 import behind BringToFront; its return value is ignored.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern bool BringWindowToTop(nint hwnd);

        public static void BringToFront(nint handle)
        {
            BringWindowToTop(handle);
        }

        private static NCLiteUI.Forms.CustomControl.ProgramView.ProgramViewManager m_prgTreeView = null;

        /// <summary>
        /// Creates the program view manager on the first call and returns that same instance
        /// afterwards.
        /// </summary>
        public static NCLiteUI.Forms.CustomControl.ProgramView.ProgramViewManager get_ProgramView()
        {
            if (m_prgTreeView == null)
            {
                m_prgTreeView = new NCLiteUI.Forms.CustomControl.ProgramView.ProgramViewManager();
            }
            return m_prgTreeView;
        }


        /// <summary>
        /// Create the feature object for a command.
        /// </summary>
        /// <param name="cmd"></param>
        /// <returns></returns>
        public static baseFeature RunTimeClass(Command cmd)
        {
            // Maps a command's type to a new feature object, attaches the command to it and
            // returns it; command types without a case get null.
            CommandType commType = cmd.Type;
            baseFeature feature = null;
            switch (commType)
            {
                case CommandType.COMMAND_CBORE:
                    feature = new CMeasure_Circle_Bore();
                    break;
                case CommandType.COMMAND_CIRCLE:
                    feature = new CMeasure_Circle_Boss();
                    break;
                case CommandType.COMMAND_CSHAFT:
                    feature = new CMeasure_Circle_Shaft();
                    break;
                case CommandType.COMMAND_PLANE:
                    feature = new CMeasure_Plane();
                    break;
                case CommandType.COMMAND_POINT:
                case CommandType.COMMAND_POINT_BOX:
                    feature = new CMeasure_Point();
                    break;
                case CommandType.COMMAND_LINE:
                    feature = new CMeasure_Line();
                    break;
                case CommandType.COMMAND_CYLINDER_BORE:
                    feature = new CMeasure_Cylinder_Bore();
                    break;
                case CommandType.COMMAND_CYLINDER_BOSS:
                    feature = new CMeasure_Cylinder_Boss();
                    break;
                case CommandType.COMMAND_CONE_INSIDE:
                    feature = new CMeasure_Cone_Inside();
                    break;
                case CommandType.COMMAND_CONE_OUTSIDE:
                    feature = new CMeasure_Cone_Outside();
                    break;
                case CommandType.COMMAND_WEB:
                    feature = new CMeasure_Web();
                    break;
                case CommandType.COMMAND_POCKET:
                    feature = new CMeasure_Pocket();
                    break;
                case CommandType.COMMAND_CORNER_OUTSIDE:
                    feature = new CMeasure_Corner_Outside();
                    break;
                case CommandType.COMMAND_CORNER_INSIDE:
                    feature = new CMeasure_Corner_Inside();
                    break;
                case CommandType.COMMAND_SPHERE:
                    feature = new CMeasure_Sphere();
                    break;
                case CommandType.COMMAND_KEYWAY:
                    feature = new CMeasure_Keyway();
                    break;
                case CommandType.COMMAND_KEY:
                    feature = new CMeasure_Key();
                    break;
                case CommandType.COMMAND_FLAT:
                    feature = new CMeasure_Flat();
                    break;
                case CommandType.COMMAND_CURVE_3D:
                    feature = new CMeasure_Curve3D();
                    break;
                case CommandType.COMMAND_SPHERE_CALIBRATION:
                    feature = new CSphereCalibration();
                    break;
                case CommandType.COMMAND_MOVE_POINT:
                    feature = new CMovePoint();
                    break;
                case CommandType.COMMAND_ROTARY_TABLE:
                    feature = new CRotTable();
                    break;
                case CommandType.COMMAND_CLEARANCE_PLANE:
                    feature = new ClearancePlane();
                    break;
                case CommandType.COMMAND_ROTATE_HEAD:
                    feature = new CRotateHead();
                    break;
                case CommandType.COMMAND_CYLINDER_CLEARANCE_PLANE:
                    feature = new CylinderClearancePlane();
                    break;
                case CommandType.COMMAND_WORKOFFSET:
                    feature = new CSelectWorkOffset();
                    break;
                case CommandType.COMMAND_PROBECAL:
                    feature = new CSelectProbe();
                    break;
                case CommandType.COMMAND_CONSTRUCT_POINT:
                    feature = new ConstructPoint();
                    break;
                case CommandType.COMMAND_CONSTRUCT_LINE:
                    feature = new ConstructLine();
                    break;
                case CommandType.COMMAND_CONSTRUCT_CIRCLE:
                    feature = new ConstructCircle();
                    break;
                case CommandType.COMMAND_CONSTRUCT_CYLINDER:
                    feature = new ConstructCylinder();
                    break;
                // All three dimension types share one class, which receives the command type to
                // tell them apart.
                case CommandType.COMMAND_DIMENSION_ANGLE:
                case CommandType.COMMAND_DIMENSION_PARALLELISM:
                case CommandType.COMMAND_DIMENSION_PERPENDICULARITY:
                    feature = new DimensionAngle(commType);
                    break;
                case CommandType.COMMAND_DIMENSION_DISTANCE:
                    feature = new DimensionDistance();
                    break;
                case CommandType.COMMAND_LOCATION_CONCENTRICITY:
                    feature = new LocationConcentricity();
                    break;
                case CommandType.COMMAND_UPDATE_WORKOFFSET:
                    feature = new UpdateWorkOffset();
                    break;
                case CommandType.COMMAND_G68_ROTATE_COORDINATES:
                    feature = new G68RotateCoord();
                    break;
                case CommandType.COMMAND_WRITE_VARIABLE:
                    feature = new WriteVar();
                    break;
                case CommandType.COMMAND_READ_VARIABLE:
                    feature = new ReadVar();
                    break;
                case CommandType.COMMAND_SET_TOOL_LENGTH:
                    feature = new SetToolLength();
                    break;
                case CommandType.COMMAND_UPDATE_CUTTING_TOOL_LENGTH:
                    feature = new UpdateToolLength();
                    break;
                case CommandType.COMMAND_ROTARYAXESMACHINECOORD:
                    feature = new CMoveRotaryAxes();
                    break;
                case CommandType.COMMAND_SPINDLESELECT:
                    feature = new CSelectSpindle();
                    break;
                // Returns null straight away, the same result as an unmatched type.
                case CommandType.COMMAND_NONE:
                    return feature;
            }
            // Only a created feature gets the command attached, so a null result comes back
            // without it.
            if (feature != null)
                feature.m_command = cmd;
            return feature;
        }

        /// <summary>
        /// Returns the face icon for the alignment, with FACE_3D getting the skew point icon; any
        /// other value gives null.
        /// </summary>
        public static Icon get_WorkFaceIcon(FaceAlign align)
        {
            Icon img = null;
            switch (align)
            {
                case FaceAlign.FACE_TOP:
                    img = IconResource.Measure_TopFace;
                    break;
                case FaceAlign.FACE_BOTTOM:
                    img = IconResource.Measure_BottomFace;
                    break;
                case FaceAlign.FACE_LEFT:
                    img = IconResource.Measure_LeftFace;
                    break;
                case FaceAlign.FACE_RIGHT:
                    img = IconResource.Measure_RightFace;
                    break;
                case FaceAlign.FACE_FRONT:
                    img = IconResource.Measure_FrontFace;
                    break;
                case FaceAlign.FACE_BACK:
                    img = IconResource.Measure_BackFace;
                    break;
                case FaceAlign.FACE_3D:
                    img = IconResource.SKEW_POINT;
                    break;
            }
            return img;
        }
        /// <summary>
        /// Built once on the first call with three keyed 44x44 images; later calls return the same
        /// cached list.
        /// </summary>
        public static ImageList get_EditingStatusImageList()
        {
            if (m_EditingStatus == null)
            {
                m_EditingStatus = new ImageList();
                m_EditingStatus.ColorDepth = ColorDepth.Depth16Bit;
                m_EditingStatus.ImageSize = new Size(44, 44);
                m_EditingStatus.Images.Add("Add", IconResource.Add_44);
                m_EditingStatus.Images.Add("Insert", IconResource.Insert_44);
                m_EditingStatus.Images.Add("Edit", IconResource.edit_44);
            }
            return m_EditingStatus;
        }

        /// <summary>
        /// Returns two localised labels, index 0 for the angle to the vertical axis and index 1 for
        /// the angle to the horizontal axis, chosen from the measurement face.
        /// </summary>
        public static string[] GetVectorAngleNamesFromWorkFace(MeasurementFace face)
        {
            string[] axis = new string[2];

            int h_index = 0;  // angle to first horizontal axis
            int v_index = 1;  // angle to vertical axis
            if (face == MeasurementFace.FACE_RIGHT || face == MeasurementFace.FACE_LEFT)
            {
                h_index = 1;    // y
            }
            else if (face == MeasurementFace.FACE_FRONT || face == MeasurementFace.FACE_BACK)
            {
                h_index = 2;
            }
            else
            {
                h_index = (int)DirectionType.DIR_X;
            }
            // The vertical index is the horizontal one plus two, wrapped at three: FACE_RIGHT
            // gives h = 1 and v = 0, FACE_FRONT gives h = 2 and v = 1.
            v_index = (h_index + 2) % 3;
            // The indexes are cast back to DirectionType, so the enum's name for that value fills
            // the format placeholder.
            axis[0] = String.Format(StringRes.PCD_ANGLE_TO, (DirectionType)v_index);
            axis[1] = String.Format(StringRes.PCD_ANGLE_TO, (DirectionType)h_index);

            return axis;
        }


        /// <summary>
        /// Maps a command type to a key from the command image list, falling back to the blank key
        /// for any type without a case.
        /// </summary>
        public static string get_CommandImageKey(CommandType cmdtype)
        {
            string imgKey = IMGKeyResource.IMG_KEY_BLANK;
            switch (cmdtype)
            {
                // The X variants share an icon with their normal counterparts, as do the point and
                // sphere families below.
                case CommandType.COMMAND_CBORE:
                case CommandType.COMMAND_XBORE:
                    imgKey = IMGKeyResource.IMG_KEY_CIRCLE_BORE;
                    break;
                case CommandType.COMMAND_CIRCLE:
                case CommandType.COMMAND_XBOSS:
                    imgKey = IMGKeyResource.IMG_KEY_CIRCLE_BOSS;
                    break;
                case CommandType.COMMAND_CSHAFT:
                    imgKey = IMGKeyResource.IMG_KEY_CIRCLE_SHAFT;
                    break;
                case CommandType.COMMAND_CONE_INSIDE:
                    imgKey = IMGKeyResource.IMG_KEY_CONE_BORE;
                    break;
                case CommandType.COMMAND_CONE_OUTSIDE:
                    imgKey = IMGKeyResource.IMG_KEY_CONE_BOSS;
                    break;
                case CommandType.COMMAND_CONSTRUCT_CIRCLE:
                    imgKey = IMGKeyResource.IMG_KEY_CONSTRUCT_CIRCLE;
                    break;
                case CommandType.COMMAND_CONSTRUCT_CYLINDER:
                    imgKey = IMGKeyResource.IMG_KEY_CONSTRUCT_CYLINDER;
                    break;
                case CommandType.COMMAND_CONSTRUCT_LINE:
                    imgKey = IMGKeyResource.IMG_KEY_CONSTRUCT_LINE;
                    break;
                case CommandType.COMMAND_CONSTRUCT_POINT:
                    imgKey = IMGKeyResource.IMG_KEY_CONSTRUCT_POINT;
                    break;
                case CommandType.COMMAND_CORNER_INSIDE:
                    imgKey = IMGKeyResource.IMG_KEY_CORNER_INSIDE;
                    break;
                case CommandType.COMMAND_CORNER_OUTSIDE:
                    imgKey = IMGKeyResource.IMG_KEY_CORNER_OUTSIDE;
                    break;
                case CommandType.COMMAND_CYLINDER_BORE:
                    imgKey = IMGKeyResource.IMG_KEY_CYLINDER_BORE;
                    break;
                case CommandType.COMMAND_CYLINDER_BOSS:
                    imgKey = IMGKeyResource.IMG_KEY_CYLINDER_BOSS;
                    break;
                case CommandType.COMMAND_DIMENSION_ANGLE:
                    imgKey = IMGKeyResource.IMG_KEY_DIMENSION_ANGLE;
                    break;
                case CommandType.COMMAND_DIMENSION_PARALLELISM:
                    imgKey = IMGKeyResource.IMG_KEY_DIMENSION_PARALLELISM;
                    break;
                case CommandType.COMMAND_DIMENSION_PERPENDICULARITY:
                    imgKey = IMGKeyResource.IMG_KEY_DIMENSION_PERPENDICULARITY;
                    break;
                case CommandType.COMMAND_DIMENSION_DISTANCE:
                    imgKey = IMGKeyResource.IMG_KEY_DIMENSION_DISTANCE;
                    break;
                case CommandType.COMMAND_LOCATION_CONCENTRICITY:
                    imgKey = IMGKeyResource.IMG_KEY_LOCATION_CONCENTRICITY;
                    break;
                case CommandType.COMMAND_LINE:
                    imgKey = IMGKeyResource.IMG_KEY_LINE;
                    break;
                case CommandType.COMMAND_PLANE:
                    imgKey = IMGKeyResource.IMG_KEY_PLANE;
                    break;
                case CommandType.COMMAND_POCKET:
                    imgKey = IMGKeyResource.IMG_KEY_POCKET;
                    break;
                case CommandType.COMMAND_POINT:
                case CommandType.COMMAND_POINT_BOX:
                case CommandType.COMMAND_XPOINT:
                    imgKey = IMGKeyResource.IMG_KEY_POINT;
                    break;
                case CommandType.COMMAND_SPHERE:
                case CommandType.COMMAND_XSPHERE:
                case CommandType.COMMAND_SPHERE_STYLUS_TYPE:
                    imgKey = IMGKeyResource.IMG_KEY_SPHERE;
                    break;
                case CommandType.COMMAND_WEB:
                    imgKey = IMGKeyResource.IMG_KEY_WEB;
                    break;
                case CommandType.COMMAND_KEYWAY:
                    imgKey = IMGKeyResource.IMG_KEY_KEYWAY;
                    break;
                case CommandType.COMMAND_KEY:
                    imgKey = IMGKeyResource.IMG_KEY_KEY;
                    break;
                case CommandType.COMMAND_FLAT:
                    imgKey = IMGKeyResource.IMG_KEY_FLAT;
                    break;
                case CommandType.COMMAND_CURVE_3D:
                    imgKey = IMGKeyResource.IMG_KEY_CURVE_3D;
                    break;
                case CommandType.COMMAND_MOVE_POINT:
                    imgKey = IMGKeyResource.IMG_KEY_MOVE_POINT;
                    break;
                case CommandType.COMMAND_ROTARY_TABLE:
                    imgKey = IMGKeyResource.IMG_KEY_ROTARY_TABLE;
                    break;
                case CommandType.COMMAND_ROTATE_HEAD:
                    imgKey = IMGKeyResource.IMG_KEY_ROTATE_HEAD;
                    break;
                // Both clearance plane kinds use one key, so the tree shows the same icon for
                // each.
                case CommandType.COMMAND_CLEARANCE_PLANE:
                    imgKey = IMGKeyResource.IMG_KEY_CLEARANCE_PLANE;
                    break;
                case CommandType.COMMAND_CYLINDER_CLEARANCE_PLANE:
                    imgKey = IMGKeyResource.IMG_KEY_CLEARANCE_PLANE;
                    break;
                case CommandType.COMMAND_WORKOFFSET:
                    imgKey = IMGKeyResource.IMG_KEY_WORKOFFSET_SELECT;
                    break;
                case CommandType.COMMAND_SPINDLESELECT:
                    imgKey = IMGKeyResource.IMG_KEY_SPINDLE_SELECT;
                    break;
                case CommandType.COMMAND_UPDATE_WORKOFFSET:
                    imgKey = IMGKeyResource.IMG_KEY_WORKOFFSET_UPDATE;
                    break;
                case CommandType.COMMAND_PROBECAL:
                    imgKey = IMGKeyResource.IMG_KEY_PROBE;
                    break;
                case CommandType.COMMAND_G68_ROTATE_COORDINATES:
                    imgKey = IMGKeyResource.IMG_KEY_G68;
                    break;
                case CommandType.COMMAND_UPDATE_CUTTING_TOOL_LENGTH:
                    imgKey = IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN;
                    break;
                case CommandType.COMMAND_WRITE_VARIABLE:
                    imgKey = IMGKeyResource.IMG_KEY_WRITE_VAR;
                    break;
                case CommandType.COMMAND_READ_VARIABLE:
                    imgKey = IMGKeyResource.IMG_KEY_READ_VAR;
                    break;
                case CommandType.COMMAND_ROTARYAXESMACHINECOORD:
                    imgKey = IMGKeyResource.IMG_KEY_MOVE_ROTARY_AXES;
                    break;
            }
            return imgKey;
        }

        /// <summary>
        /// Builds the keyed tree icon list once; every key returned by get_CommandImageKey has to
        /// be added here for a tree node to show its icon.
        /// </summary>
        public static ImageList get_CommandImageList()
        {
            if (m_TreeIcons == null)
            {
                m_TreeIcons = new ImageList();
                m_TreeIcons.ColorDepth = ColorDepth.Depth32Bit;
                // Reads StandardSolution only on the first call, so constructing Global after the
                // list exists does not resize the icons.
                if (false == StandardSolution)
                    m_TreeIcons.ImageSize = new Size((int)(m_NodeImageSize.Width * WidthRate), (int)(m_NodeImageSize.Height * HeightRate));
                else
                    m_TreeIcons.ImageSize = m_NodeImageSize;
                // The blank key goes in first, so it is the image at index 0.
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_BLANK, IconResource.blank);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CIRCLE_BORE, IconResource.Measure_circleBore_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CIRCLE_BOSS, IconResource.Measure_circleBoss_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CIRCLE_SHAFT, IconResource.Measure_circleShaft);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_PLANE, IconResource.Measure_plane_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_POINT, IconResource.Measure_point_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_LINE, IconResource.Measure_line_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CYLINDER_BORE, IconResource.Measure_cylinderBore_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CYLINDER_BOSS, IconResource.Measure_cylinderBoss_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CONE_BORE, IconResource.Measure_coneBore_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CONE_BOSS, IconResource.Measure_coneBoss_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_WEB, IconResource.Measure_web_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_POCKET, IconResource.Measure_pocket_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CORNER_OUTSIDE, IconResource.Measure_cornerOutside_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CORNER_INSIDE, IconResource.Measure_cornerInside_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SPHERE, IconResource.Measure_sphere_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_KEYWAY, IconResource.Measure_Keyway);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_KEY, IconResource.Measure_Key);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_FLAT, IconResource.Measure_Flat);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_MM, IconResource.MM);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_INCH, IconResource.INCH);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_PROBE, IconResource.PROBE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_MOVE_POINT, IconResource.Move_movePoint_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_ROTARY_TABLE, IconResource.ROTARY_TABLE_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CLEARANCE_PLANE, IconResource.Move_clearancePlane_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_NEW_FILE, IconResource.NEW_FILE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_DIAMETER, IconResource.Diameter_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_RADIUS, IconResource.Radius_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_WIDTH, IconResource.Width_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_LENGTH, IconResource.Length_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_MEASURED_VALUE, IconResource.ACTUAL);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_NOMINAL_VALUE, IconResource.NOMINAL);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_OFFSET, IconResource.locationOffset);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_LOCATION, IconResource.locationPoint);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_WORKOFFSET_SELECT, IconResource.WORKOFFSET_SELECT_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_WORKOFFSET_UPDATE, IconResource.WORKOFFSET_UPDATE_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_WORKOFFSET_SET, IconResource.WORKOFFSET_DEFINE_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_ROTATE_HEAD, IconResource.Rotate_Head);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SETUP, IconResource.Main_setup_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_PROGRAM, IconResource.Main_program_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_FEEDRATE, IconResource.FEED_RATE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SNAP_VALUE, IconResource.SNAP_VALUE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_PROBE_DISTANCE, IconResource.PROBE_DISTANCE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_TOLERANCE, IconResource.Measure_tolerance_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CENTER_POINT, IconResource.CENTER_POINT);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CORNER_POINT, IconResource.CORNER_POINT);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_LINE_START, IconResource.START_POINT);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_HEIGHT, IconResource.HEIGHT);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_TRAVERSE, IconResource.TRAVERSE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_FIND, IconResource.FIND);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SEARCH, IconResource.SEARCH);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_PREHIT, IconResource.PREHIT);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SNAP_DIM, IconResource.SNAP_DIM);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SNAP_ANG, IconResource.SNAP_ANG);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_TOL_PLUS, IconResource.PLUS);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_TOL_MINUS, IconResource.MINUS);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_TIP_DIAMETER, IconResource.TIP_DIAMETER);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CIRCLE_CENTER, IconResource.CENTER);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CIRCLE_DIAM, IconResource.DIAMETER);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_APEX, IconResource.APEX);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_HALF_ANG, IconResource.HALF_ANGLE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_ANGLE1, IconResource._1ST_VECTOR_ANG);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_ANGLE2, IconResource._2ND_VECTOR_ANG);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_START_ANG, IconResource.START_ANG);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_INCLUDE_ANG, IconResource.INCLUDED_ANGLE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_POCKET_WIDTH, IconResource.WIDTH_POCKET);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_WEB_WIDTH, IconResource.WIDTH_WEB);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_POSITION, IconResource.POSITION);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SPHERE_DIAM, IconResource.DIAMETER_SPHERE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SPHERE_CENTER, IconResource.CENTER_SPHERE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_PROBE_NOT_AVAILABLE, IconResource.Probe_notAvailable);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_DIMENSION_DISTANCE, IconResource.DIMENSIONDISTANCE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_LOCATION_CONCENTRICITY, IconResource.LOCATIONCONCENTRICITY);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_DIMENSION_ANGLE, IconResource.DIMENSIONANGLE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_DIMENSION_PARALLELISM, IconResource.DIMENSIONPARALLELISM);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_DIMENSION_PERPENDICULARITY, IconResource.DIMENSIONPERPENDICULARITY);
                
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CONSTRUCT_CIRCLE, IconResource.CONSTRUCTCIRCLE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CONSTRUCT_LINE, IconResource.CONSTRUCTLINE);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CONSTRUCT_POINT, IconResource.CONSTRUCTPOINT);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CONSTRUCT_CYLINDER, IconResource.CONSTRUCTCYLINDER);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_G68, IconResource.WORKOFFSET_G68_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_FEATURE_FRAME, IconResource.FEATUREFRAME);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_NULL_FEATURE_FRAME, IconResource.NULLFEATUREFRAME);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_WRITE_VAR, IconResource.WriteVariable);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_READ_VAR, IconResource.ReadVariable);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_CURVE_3D, IconResource.CURVE3D);

                // FaceAlign and MeasurementFace names like FACE_LEFT print as the same enum member
                // name, so those keys are added twice; each pair uses the same icon, so a lookup
                // by key gives the same picture either way.
                m_TreeIcons.Images.Add(FaceAlign.FACE_LEFT.ToString(), IconResource.Measure_LeftFace);
                m_TreeIcons.Images.Add(FaceAlign.FACE_RIGHT.ToString(), IconResource.Measure_RightFace);
                m_TreeIcons.Images.Add(FaceAlign.FACE_FRONT.ToString(), IconResource.Measure_FrontFace);
                m_TreeIcons.Images.Add(FaceAlign.FACE_BACK.ToString(), IconResource.Measure_BackFace);
                m_TreeIcons.Images.Add(FaceAlign.FACE_BOTTOM.ToString(), IconResource.Measure_BottomFace);
                m_TreeIcons.Images.Add(FaceAlign.FACE_TOP.ToString(), IconResource.Measure_TopFace);
                m_TreeIcons.Images.Add(MeasurementFace.FACE_LEFT.ToString(), IconResource.Measure_LeftFace);
                m_TreeIcons.Images.Add(MeasurementFace.FACE_RIGHT.ToString(), IconResource.Measure_RightFace);
                m_TreeIcons.Images.Add(MeasurementFace.FACE_FRONT.ToString(), IconResource.Measure_FrontFace);
                m_TreeIcons.Images.Add(MeasurementFace.FACE_BACK.ToString(), IconResource.Measure_BackFace);
                m_TreeIcons.Images.Add(MeasurementFace.FACE_BOTTOM.ToString(), IconResource.Measure_BottomFace);
                m_TreeIcons.Images.Add(MeasurementFace.FACE_TOP.ToString(), IconResource.Measure_TopFace);
                m_TreeIcons.Images.Add(MeasurementFace.FACE_3D.ToString(), IconResource.SKEW_POINT);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_OFFSET_X, IconResource.Offset_X_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_OFFSET_Y, IconResource.Offset_Y_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_OFFSET_Z, IconResource.Offset_Z_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_COORD_TRANSLATE, IconResource.CoordTranslate);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_COORD_ROTATE, IconResource.CoordRotate);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_UPDATE_CUTTING_TOOL_LEN, IconResource.Update_cutting_tool_length);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_INTERSECT_POINT, IconResource.INTERSECTION_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_MID_POINT, IconResource.MIDPOINT_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_PROJECT_POINT, IconResource.PROJECTION_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_MEASURE_FEATURE, IconResource.Main_measure_96);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_MOVE_ROTARY_AXES, IconResource.MoveRotaryAxis);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SPINDLE_SELECT, IconResource.SPINDLE_SELECTION);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SPINDLE_SELECTSUB, IconResource.SPINDLE_SELECTIONSUB);
                m_TreeIcons.Images.Add(IMGKeyResource.IMG_KEY_SPINDLE_SELECTMAIN, IconResource.spindle_active1);
            }
            return m_TreeIcons;
        }

        /// <summary>
        /// Builds the logo icon list once, keyed by literal names that callers must spell exactly.
        /// </summary>
        public static ImageList get_LogoImageList()
        {
            if (m_LogoIcons == null)
            {
                m_LogoIcons = new ImageList();
                m_LogoIcons.ColorDepth = ColorDepth.Depth32Bit;
                // Only the width is checked; a wider size is replaced by 96x96, and the clamped
                // size is also kept in m_LogoButtonSize.
                if (m_LogoButtonSize.Width > 96)
                    m_LogoButtonSize = new Size(96, 96);
                m_LogoIcons.ImageSize = m_LogoButtonSize;
                m_LogoIcons.Images.Add("CIRCLE_BORE", IconResource.Measure_circleBore_961);
                m_LogoIcons.Images.Add("CIRCLE_BOSS", IconResource.Measure_circleBoss_961);
                m_LogoIcons.Images.Add("CIRCLE_SHAFT", IconResource.Measure_circleShaft);
                m_LogoIcons.Images.Add("CONE_OUTSIDE", IconResource.Measure_coneBoss_961);
                m_LogoIcons.Images.Add("CYLINDER_BOSS", IconResource.Measure_cylinderBoss_961);
                m_LogoIcons.Images.Add("CORNER_INSIDE", IconResource.Measure_cornerInside_961);
                m_LogoIcons.Images.Add("LINE", IconResource.Measure_line_961);
                m_LogoIcons.Images.Add("MOVE_POINT", IconResource.Move_movePoint_961);
                m_LogoIcons.Images.Add("ROTARY_TABLE", IconResource.ROTARY_TABLE_961);
                m_LogoIcons.Images.Add("ROTARY_TABLE_CALIBRATIOIN", IconResource.ROTARY_TABLE_CALIBRATION_961);
                m_LogoIcons.Images.Add("CORNER_OUTSIDE", IconResource.Measure_cornerOutside_961);
                m_LogoIcons.Images.Add("POCKET", IconResource.Measure_pocket_961);
                m_LogoIcons.Images.Add("POINT", IconResource.Measure_point_961);
                m_LogoIcons.Images.Add("SPHERE_CALIBRATION", IconResource.Calibrate_sphereCalibration_961);
                m_LogoIcons.Images.Add("TOOL_LENGTH", IconResource.Measure_toolLength_961);
                m_LogoIcons.Images.Add("TOOL_DIAMETER", IconResource.Measure_toolDiameter_961);
                m_LogoIcons.Images.Add("PROBE", IconResource.PROBE);
                m_LogoIcons.Images.Add("SETUP", IconResource.Main_setup_961);
                m_LogoIcons.Images.Add("WORKOFFSETDEFINE", IconResource.WORKOFFSET_DEFINE_961);
                m_LogoIcons.Images.Add("WORKOFFSETSELECT", IconResource.WORKOFFSET_SELECT_961);
                m_LogoIcons.Images.Add("WORKOFFSETUPDATE", IconResource.WORKOFFSET_UPDATE_961);
                m_LogoIcons.Images.Add("TOLERANCE", IconResource.Measure_tolerance_961);
                m_LogoIcons.Images.Add("SPHERE", IconResource.Measure_sphere_961);
                m_LogoIcons.Images.Add("KEYWAY", IconResource.Measure_Keyway);
                m_LogoIcons.Images.Add("KEY", IconResource.Measure_Key);
                m_LogoIcons.Images.Add("FLAT", IconResource.Measure_Flat);
                m_LogoIcons.Images.Add("WEB", IconResource.Measure_web_961);
                m_LogoIcons.Images.Add("CONE_INSIDE", IconResource.Measure_coneBore_961);
                m_LogoIcons.Images.Add("CYLINDER_BORE", IconResource.Measure_cylinderBore_961);
                m_LogoIcons.Images.Add("PLANE", IconResource.Measure_plane_961);
                m_LogoIcons.Images.Add("CLEARANCE_PLANE", IconResource.Move_clearancePlane_961);
                m_LogoIcons.Images.Add("PROGRAM", IconResource.Main_program_961);
                m_LogoIcons.Images.Add("RING_CALIBRATION", IconResource.Calibrate_ringCalibration_961);
                m_LogoIcons.Images.Add("FILE_MANAGER", IconResource.Main_fileManager_961);
                m_LogoIcons.Images.Add("CONSTRUCTPOINT", IconResource.CONSTRUCTPOINT);
                m_LogoIcons.Images.Add("CONSTRUCTLINE", IconResource.CONSTRUCTLINE);
                m_LogoIcons.Images.Add("CONSTRUCTCIRCLE", IconResource.CONSTRUCTCIRCLE);
                m_LogoIcons.Images.Add("CONSTRUCTCYLINDER", IconResource.CONSTRUCTCYLINDER);
                m_LogoIcons.Images.Add("DIMENSIONANGLE", IconResource.DIMENSIONANGLE);
                m_LogoIcons.Images.Add("DIMENSIONPARALLELISM", IconResource.DIMENSIONPARALLELISM);
                m_LogoIcons.Images.Add("DIMENSIONPERPENDICULARITY", IconResource.DIMENSIONPERPENDICULARITY);
                m_LogoIcons.Images.Add("DIMENSIONDISTANCE", IconResource.DIMENSIONDISTANCE);
                m_LogoIcons.Images.Add("LOCATIONCONCENTRICITY", IconResource.LOCATIONCONCENTRICITY);
                m_LogoIcons.Images.Add("SLAVE", IconResource.slave);
                m_LogoIcons.Images.Add("SETPRBLENGTH", IconResource.SetProbeLength);
                m_LogoIcons.Images.Add("KINEMATICSSETUP", IconResource.KinematicsSetup);
                m_LogoIcons.Images.Add("READTABLECENTER", IconResource.ReadTableCenter);
                m_LogoIcons.Images.Add("FEATUREFRAME", IconResource.FEATUREFRAME);
                m_LogoIcons.Images.Add("PASSWORDPROTECTED", IconResource.PWD);
                m_LogoIcons.Images.Add("USBBACKUPRESTORE", IconResource.USBBACKUP);
                m_LogoIcons.Images.Add("WRITEVARIABLE", IconResource.WriteVariable);
                m_LogoIcons.Images.Add("READVARIABLE", IconResource.ReadVariable);
                m_LogoIcons.Images.Add("WRITERTVARIABLE", IconResource.WriteRTVariable);
                m_LogoIcons.Images.Add("UPDATE_CUTTING_TOOL_LENGTH", IconResource.Update_cutting_tool_length);
                m_LogoIcons.Images.Add("WRITE_CUTTING_TOOL_LENGTH", IconResource.Write_cutting_tool_length);
                m_LogoIcons.Images.Add("COORD_ROTATION", IconResource.WORKOFFSET_G68_96);
                m_LogoIcons.Images.Add("CAL_REPORT", IconResource.SNAP_VALUE);
                m_LogoIcons.Images.Add("CUBEORIENTATION", IconResource.CubeOriSmall);
                m_LogoIcons.Images.Add("PROBESETUP", IconResource.PROBE);
                m_LogoIcons.Images.Add("TOLSETUP", IconResource.Measure_tolerance_96);
                m_LogoIcons.Images.Add("COUNTERSETUP", IconResource.CounterSetup);
                m_LogoIcons.Images.Add("SYSTEMSETUP", IconResource.systemsetup);
                m_LogoIcons.Images.Add("CURVE3D", IconResource.CURVE3D);
                m_LogoIcons.Images.Add("SPHERE_HOZ", IconResource.SPHERE_HORIZONTAL);
                m_LogoIcons.Images.Add("SPHERE_VER", IconResource.SPHERE_VERTICAL);
                m_LogoIcons.Images.Add("MILLTURN_PRB_CAL", IconResource.Millturn_Probe_Cal);
                m_LogoIcons.Images.Add("WRISTHEAD_CAL_ANGLES", IconResource.PROBE_CAL_ANGLES);
                m_LogoIcons.Images.Add("NULL_FEATURE_FRAME", IconResource.NULLFEATUREFRAME);
                m_LogoIcons.Images.Add("Rotate_Head", IconResource.Rotate_Head);
                m_LogoIcons.Images.Add("MOVERTAXES", IconResource.MoveRotaryAxis);
                m_LogoIcons.Images.Add("SPINDLESELECTION", IconResource.SPINDLE_SELECTION);
                m_LogoIcons.Images.Add("STOP", IconResource.STOP);
                m_LogoIcons.Images.Add("RUN", IconResource.RUN);
                m_LogoIcons.Images.Add("IDLE", IconResource.IDLE);
                m_LogoIcons.Images.Add("GAGING", IconResource.Main_measure_96);
                m_LogoIcons.Images.Add("TREND_ON", IconResource.Trend_ON);
            }
            return m_LogoIcons;
        }

        #region Mehtods
        #region String format
        /// <summary>
        /// Formats the number through GlobalManager with the same "Name = value" layout as the
        /// string overload.
        /// </summary>
        public static string CreateString(string Name, double value)
        {
            string cv_value = "";
            cv_value = Core.GlobalManager.FormatValue(value, false);
            return CreateString(Name, cv_value);
        }

        /// <summary>
        /// Joins name and value as "Name = value", e.g. "Diameter = 10.000".
        /// </summary>
        public static string CreateString(string Name, string value)
        {
            string strValue = "";

            strValue = string.Format("{0} = {1}", Name, value);
            return strValue;
        }
        #endregion

        /// <summary>
        /// Update size and location of the controls
        /// </summary>
        /// <param name="ctrlCollection"></param>
        public static void UpdateControlsFitToScreen(Control.ControlCollection ctrlCollection)
        {
            // Skipped entirely on standard screens; otherwise every control in the tree is scaled
            // and refonted.
            if (StandardSolution)
                return;
            bool isAsian = NCGUtility.IsAsianLanguage();

            foreach (Control control in ctrlCollection)
            {
                // Position and size are scaled by the rates and truncated: location (100, 200)
                // becomes (62, 125) and size 80x40 becomes 50x25 at 0.625.
                control.Location = new Point((int)(control.Location.X * WidthRate), (int)(control.Location.Y * HeightRate));
                int cwith = (int)(control.Size.Width * WidthRate);
                int cheight = (int)(control.Size.Height * HeightRate);

                // Controls tagged "Picture" keep their size but are still moved.
                if (control.Tag == null || (control.Tag.ToString() != "Picture"))
                    control.Size = new Size(cwith, cheight);

                // Tag "1000" selects the big bold font and all other controls get the small one;
                // Asian languages use the Asian font set in both cases.
                if (control.Tag != null && control.Tag.ToString() == "1000")
                    control.Font = isAsian ? BigArialFont : BigWestFont;
                else
                    control.Font = isAsian ? SmallArialFont : SmallWestFont;

                control.Update();

                // Recurses into child collections, so nested controls are scaled relative to their
                // already scaled parent.
                if (control.Controls.Count > 0)
                    UpdateControlsFitToScreen(control.Controls);
            }
        }
        
        /// <summary>
        /// Sets the shared font sizes from the smaller of the height ratio to 730 and the width
        /// ratio to 1008, and returns that ratio.
        /// </summary>
        private static float SmartFontSize()
        {

            // On 1920x1080 the ratios are 1.479 and 1.905, so the rate is 1.479 and the form title
            // becomes 35.5.
            float rate = ScreenSize.Height /730.0f < ScreenSize.Width /1008.0f? ScreenSize.Height/730.0f:ScreenSize.Width/1008.0f;
            m_FormTitleSize = 24 * rate;
            if (IsSmallWorkingArea())
            {
                // Integer arithmetic on small screens: with a stored frame height of 870, 870 x
                // 0.05 truncates to 43 and halving gives 21.
                m_FormTitleSize= get_FrameHeightOffset(0.05)/2;
            }
            // Only these sizes and the title follow the rate; the label content size stays at its
            // start value.
            m_GroupTitleSize = 9.75f * rate;
            m_InputTextSize =  9 * rate;
            m_LabelTextSize =  9 * rate;
            m_MessageSize =  10 * rate;
            return rate;
        }

        /// <summary>
        /// Picks a base counter font size from the axis count; any count not handled below, such as
        /// 1 or 2, keeps 14.
        /// </summary>
        public static float GetDefaultCounterFontSize(int axesNumber)
        {
            float fontSize = 14;
            // Three and four axes both get 10 whatever the screen.
            if (axesNumber == 3) fontSize = 10;
            else if (axesNumber == 4) fontSize = 10;
            else if (axesNumber == 5)
            {
                // For 5 and 6 axes the size depends on the screen class and on whether the OEM
                // matches one specific value.
                if (IsSmallWorkingArea())
                {
                    if (NCGUtility.OEM == eOEMType.Garrolor) fontSize = 7.8f;
                    else fontSize = 11;

                }
                else
                {
                    if (NCGUtility.OEM == eOEMType.Garrolor) fontSize = 8.5f;
                    else fontSize = 10;
                }
            }
            else if (axesNumber == 6)
            {
                if (IsSmallWorkingArea())
                {
                    if (NCGUtility.OEM == eOEMType.Garrolor) fontSize = 7.8f;
                    else fontSize = 12;

                }
                else
                {
                    if (NCGUtility.OEM == eOEMType.Garrolor) fontSize = 8.5f;
                    else fontSize = 14;
                }
            }
            else if (axesNumber >= 7)
            {
                // Seven or more axes ignore the OEM and only distinguish small from normal
                // screens.
                if (IsSmallWorkingArea())
                {
                    fontSize = 7.2f;
                }
                else
                {
                    fontSize = 7.8f;
                }
            }
            return fontSize;
        }
        
        /// <summary>
        /// Get counter font size for Machine counter and work offset
        /// </summary>
        /// <returns></returns>
        public static float GetCounterFontSize()
        {
            // Scales the base size by screen height over 860: 1080 high with 3 axes gives 10 x
            // 1.256 = 12.56.
            float rateY =(float) (ScreenSize.Height / 860.0);
            float fontSize = GetDefaultCounterFontSize(AxesNumber);

            return fontSize * rateY;
        }

        /// <summary>
        /// Starting font sizes, overwritten by SmartFontSize each time UpdateControlFont runs.
        /// </summary>
        private static float m_FormTitleSize = 24.0f;
        private static float m_GroupTitleSize = 9.75f;
        private static float m_InputTextSize = 9.0f;
        /// <summary>
        /// Not touched by SmartFontSize, so label content fonts keep this size on every screen.
        /// </summary>
        private static float m_LabelContentSize = 8.5f;
        private static float m_LabelTextSize = 9.0f;
        private static float m_MessageSize = 12.0f;
        /// <summary>
        /// Last accepted text, shared by every text box wired to these handlers: KeyPress stores it
        /// and TextChanged restores it when the new text fails validation.
        /// </summary>
        private static string m_InputText = "";
        /// <summary>
        /// Set font size for all controls
        /// </summary>
        /// <param name="formctrl"></param>
        public static void UpdateControlFont(Control formctrl)
        {
            // The sizes must be recomputed before the fonts below are created, because those fonts
            // read the fields SmartFontSize writes.
            SmartFontSize();

            Font fontFormTitle = NCStyleCreator.Instance().CreateScreenTitleFont(m_FormTitleSize);
            Font fontGroup = NCStyleCreator.Instance().CreateGroupHeaderFont(m_GroupTitleSize);
            Font fontMessage = NCStyleCreator.Instance().CreateInstructionFont(m_MessageSize);

            Font fontLabelText;
            Font fontLabelbold;
            Font fontTextBox;
            Font fontWarning;
            // Asian languages use a different face for label and input fonts and a smaller warning
            // multiplier (1.2 instead of 1.5).
            if (NCGUtility.IsAsianLanguage())
            {
                fontLabelText = new Font("MS Gothic", m_LabelContentSize, FontStyle.Regular);
                fontLabelbold = new Font("MS Gothic", m_LabelContentSize, FontStyle.Bold);
                fontTextBox = new Font("MS Gothic", m_InputTextSize, FontStyle.Regular);
                fontWarning = new Font("Segoe UI", m_InputTextSize * 1.2f, FontStyle.Bold);
            }
            else
            {
                fontLabelText = new Font("Segoe UI", m_LabelContentSize, FontStyle.Regular);
                fontLabelbold = new Font("Segoe UI", m_LabelContentSize, FontStyle.Bold);
                fontTextBox = new Font("Segoe UI", m_InputTextSize, FontStyle.Regular);
                fontWarning = new Font("Segoe UI", m_InputTextSize * 1.5f, FontStyle.Bold);
            }

            // Both counter headings and column headers come from the same heading factory at the
            // counter size; labels use the label factory.
            float fontValue = GetCounterFontSize();
            Font counterHeading =NCStyleCreator.Instance().CreateMachineDisplayHeadings(fontValue);
            Font fontLabelCounter=NCStyleCreator.Instance().CreateMachineDisplayLabels(fontValue);
            Font counterColumn=NCStyleCreator.Instance().CreateMachineDisplayHeadings(fontValue);

            // A null control is ignored rather than raising an error.
            if (formctrl != null)
            {
                foreach (Control childCtrl in formctrl.Controls)
                {
                    // GroupBox, Label, TextBox, ComboBox and RichTextBox are checked in that
                    // order; every other control, including panels and buttons, gets the bold
                    // label font.
                    if (childCtrl is GroupBox)
                    { childCtrl.Font = fontGroup; }
                    else if (childCtrl is Label)
                    {

                        // Label fonts depend on the tag text: "1000" title, "100" message, "10000"
                        // plain label, "214"/"213" counter headings, "212" counter labels; other
                        // tags keep their font.
                        if (childCtrl.Tag!=null && !string.IsNullOrEmpty(childCtrl.Tag.ToString()))
                        {
                            if (String.Compare(childCtrl.Tag.ToString(), "1000") == 0)
                            {
                                childCtrl.Font = fontFormTitle;
                            }
                            else if (String.Compare(childCtrl.Tag.ToString(), "100") == 0)
                            {
                                childCtrl.Font = fontMessage;
                            }
                            else if (String.Compare(childCtrl.Tag.ToString(), "10000") == 0)
                            {
                                childCtrl.Font = fontLabelText;
                            }
                            else if (childCtrl.Tag.ToString().Equals("214"))
                                childCtrl.Font = counterHeading;
                            else if (childCtrl.Tag.ToString().Equals("213"))
                                childCtrl.Font = counterColumn;
                            else if (childCtrl.Tag.ToString().Equals("212"))
                                childCtrl.Font = fontLabelCounter;
                        }

                        // A name containing "warning" in any case overrides whatever the tag
                        // selected, since this runs after the tag check.
                        if (!string.IsNullOrEmpty(childCtrl.Name) &&  childCtrl.Name.ToLower().Contains("warning"))
                        {
                            childCtrl.Font = fontWarning;
                        }
                    }
                    else if (childCtrl is TextBox)
                    {
                        childCtrl.Font = fontTextBox;
                    }
                    else if(childCtrl is ComboBox)
                    {
                        childCtrl.Font = fontTextBox;
                    }
                    else if (childCtrl is RichTextBox)
                    {
                        // Rich text boxes keep their existing font whatever their tag.
                        if (childCtrl.Tag != null && !string.IsNullOrEmpty(childCtrl.Tag.ToString()))
                        {
                            if (String.Compare(childCtrl.Tag.ToString(), "9999") == 0)
                            {
                            }
                        }
                    }
                    else
                    {
                        childCtrl.Font = fontLabelbold;
                    }

                    // The recursion re-runs SmartFontSize and creates a fresh set of fonts for
                    // each container, so children get their own instances instead of the parent's.
                    if (childCtrl.Controls.Count > 0)
                        UpdateControlFont(childCtrl);
                }
            }

        }

        /// <summary>
        /// Delegates to GlobalManager to save the temporary recovery file.
        /// </summary>
        public static void CreateRecoveryFile()
        {
            GlobalManager gMgr = Core.GlobalManager;
            gMgr.SaveTempFile();
        }

        /// <summary>
        /// Reads the program ProgramsManager reports as current and asks it whether the pocket's
        /// tool number belongs to a probe.
        /// </summary>
        public static bool IsToolNumberAttachedToProbe(int pocket)
        {
            Program currentProgram = ProgramsManager.GetCurrentProgram();

            return currentProgram.IsToolNumberAttachedToProbe(pocket);
        }

        /// <summary>
        /// Splits on '.' and compares the last part with the extension for the file type without
        /// regard to case, so "part.old.PRG" is checked on "PRG" only and the extension constants
        /// must not include the dot.
        /// </summary>
        public static bool IsValidateFile(string strName, FileType type)
        {
            bool bRet = false;
            string fileExt = "";
            if (type == FileType.PROGRAM) fileExt = ConstantDef.PCD_FILE_EXTENSION;
            else if (type == FileType.PROBE) fileExt = ConstantDef.PCD_PROBE_EXTENSION;
            // A name with no dot yields one part holding the whole name, which matches only when
            // the extension is empty.
            string[] strTemp = strName.Split('.');
            if (strTemp[strTemp.Length - 1].ToLower() == fileExt.ToLower())
                bRet = true;
            return bRet;
        }

        /// <summary>
        /// Counts entries in the folder itself, not subfolders; File.Exists drops directories, so
        /// only files with the right extension are counted.
        /// </summary>
        public static int GetPRGFileCount(string path, FileType type)
        {
            int fileNums = 0;
            string[] allfiles = Directory.GetFileSystemEntries(path);
            foreach (string fDir in allfiles)
            {
                if (System.IO.File.Exists(fDir) && IsValidateFile(fDir, type))
                    fileNums++;
            }
            return fileNums;
        }

        /// <summary>
        /// Returns full paths of matching files, creating the folder first when it is missing so a
        /// new folder gives an empty array.
        /// </summary>
        public static string[] CheckFilesInFolder(string path, FileType type)
        {
            //If the directory does not exist it would be created
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            // The array is sized by a first pass and filled by a second listing with the same
            // test.
            int nFiles = GetPRGFileCount(path, type);
            string[] filesData = new string[nFiles];
            string[] allfiles = Directory.GetFileSystemEntries(path);
            int count = 0;
            bool bValid = false;
            foreach (string fDir in allfiles)
            {
                bValid = System.IO.File.Exists(fDir) && IsValidateFile(fDir, type);
                if (bValid)
                {
                    filesData[count] = fDir;
                    count++;
                }
            }
            return filesData;
        }

        /// <summary>
        /// The conversion success flag is ignored, so a failed parse returns whatever
        /// StringToDouble yields without any message.
        /// </summary>
        public static double ConvertToDouble(string p)
        {
            double rValue = 0.0;
            bool cvtRes = true;
            rValue = NCConvert.StringToDouble(p, out cvtRes);
            return rValue;
        }

        /// <summary>
        /// Shows an error box when a non-empty string fails to parse; an empty string returns the
        /// converter's value silently.
        /// </summary>
        public static int ConvertToInt(string p)
        {
            int rValue = 0;
            bool cvtRes = true;
            rValue = NCConvert.StringToInt(p, out cvtRes);
            if (!cvtRes && !string.IsNullOrEmpty(p))
                MessageBox.Show(StringRes.MSG_INVALID_PARAMETER, StringRes.MSG_CAP_INVALID_PARAM);
            return rValue;
        }

        /// <summary>
        /// Checks characters only: digits, '+', '-' and the UI culture's decimal separator, with a
        /// sign allowed only at index 0 and at most one separator.
        /// </summary>
        public static bool IsValidValue(string p, bool finalCheck)
        {
            bool bRet = true;
            // Only the first character of the separator string is counted, while the
            // allowed-character string includes the whole separator.
            char splitChar = System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0];
            string strValidValues = "0123456789+-" + System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
            int splitNum = 0;
            int digNum = 0;
            for (int i = 0; i < p.Length; i++)
            {
                string strShow = p.Substring(i, 1);
                if (!strValidValues.Contains(strShow))
                {
                    bRet = false;
                    break;
                }
                if (p[i] == splitChar) splitNum++;
                else if (p[i] != '+' && p[i] != '-') digNum++;
            }
            // "-1.5" passes because its only '-' is at index 0, while "1-2" fails because the last
            // '-' sits at index 1.
            if (p.LastIndexOf("-") > 0 || p.LastIndexOf("+") > 0 || splitNum > 1) bRet = false;
            // Without finalCheck, partial input such as "" or "-" passes so typing can continue;
            // with it, at least one digit is required.
            if (finalCheck && digNum < 1) bRet = false;
            return bRet;
        }

        /// <summary>
        /// Rejects names containing * \ / : ? &lt; &gt; | or a double quote; an empty string
        /// passes, which IsFileNameValid handles by trimming first.
        /// </summary>
        public static bool IsValidName(string strName)
        {
            Regex invalidreg = new Regex(@"[\*\\/:?<>|""]");
            bool matched = invalidreg.IsMatch(strName);
            return !matched;
        }

        /// <summary>
        /// Digits only with at least one non-zero digit: "007" passes while "0", "000" and "" fail.
        /// </summary>
        public static bool IsNaturalNumber(string strNumber)
        {
            Regex notNaturalPattern = new Regex("[^0-9]");
            Regex naturalPattern = new Regex("0*[1-9][0-9]*");
            return !notNaturalPattern.IsMatch(strNumber) &&
                   naturalPattern.IsMatch(strNumber);
        }

        /// <summary>
        /// True for any string without a non-digit, including the empty string.
        /// </summary>
        public static bool IsWholeNumber(string strNumber)
        {
            Regex notWholePattern = new Regex("[^0-9]");
            return !notWholePattern.IsMatch(strNumber);
        }

        /// <summary>
        /// An optional leading minus then one or more digits: "-12" passes, "1-2" and "-" fail the
        /// anchored pattern.
        /// </summary>
        public static bool IsInteger(string strNumber)
        {
            Regex notIntPattern = new Regex("[^0-9-]");
            Regex intPattern = new Regex("^-[0-9]+$|^[0-9]+$");
            return !notIntPattern.IsMatch(strNumber) &&
                   intPattern.IsMatch(strNumber);
        }

        /// <summary>
        /// Digits with at most one dot: ".5" and "3.2" pass, "1." fails because the pattern needs a
        /// digit at the end, and "1.2.3" fails on the two-dot check.
        /// </summary>
        public static bool IsPositiveNumber(string strNumber)
        {
            Regex notPositivePattern = new Regex("[^0-9.]");
            Regex positivePattern = new Regex(@"^[.][0-9]+$|[0-9]*[.]*[0-9]+$");
            Regex twoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            return !notPositivePattern.IsMatch(strNumber) &&
                   positivePattern.IsMatch(strNumber) &&
                   !twoDotPattern.IsMatch(strNumber);
        }

        /// <summary>
        /// Accepts digits with at most one dot and one minus in the forms the two anchored patterns
        /// allow, e.g. "-.5", "3.25" and "-7".
        /// </summary>
        public static bool IsNumber(string strNumber)
        {
            Regex notNumberPattern = new Regex("[^0-9.-]");
            Regex twoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex twoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            string strValidRealPattern = @"^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            string strValidIntegerPattern = "^([-]|[0-9])[0-9]*$";
            Regex numberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");
            return !notNumberPattern.IsMatch(strNumber) &&
                   !twoDotPattern.IsMatch(strNumber) &&
                   !twoMinusPattern.IsMatch(strNumber) &&
                   numberPattern.IsMatch(strNumber);
        }

        /// <summary>
        /// True when only ASCII letters appear; an empty string also passes.
        /// </summary>
        public static bool IsAlpha(string strToCheck)
        {
            Regex objAlphaPattern = new Regex("[^a-zA-Z]");
            return !objAlphaPattern.IsMatch(strToCheck);
        }

        /// <summary>
        /// True when only ASCII letters and digits appear; an empty string also passes.
        /// </summary>
        public static bool IsAlphaNumeric(string strToCheck)
        {
            Regex objAlphaNumericPattern = new Regex("[^a-zA-Z0-9]");
            return !objAlphaNumericPattern.IsMatch(strToCheck);
        }

        /// <summary>
        /// Blocks any key other than a digit, '-', the UI culture's decimal separator or backspace,
        /// then stores the text as it was before this key is applied.
        /// </summary>
        public static void TextBoxs_KeyPress(object sender, KeyPressEventArgs e)
        {
            string splitChar = System.Globalization.CultureInfo.CurrentUICulture.NumberFormat.NumberDecimalSeparator;
            // Alternation binds loosest, so the pattern reads as "^-" or "[0-9]" or the escaped
            // separator at the end; for a single typed character that accepts '-', a digit or the
            // separator.
            string realPattern = "^-|[0-9]|\\" + splitChar + "$";
            Regex realPat = new Regex(realPattern);
            // A separator is blocked when one already sits past index 0; one at index 0 is not
            // counted.
            if (!realPat.Match(e.KeyChar.ToString()).Success && e.KeyChar.ToString() != "\b")
            { e.Handled = true; }
            else if (e.KeyChar.ToString() == splitChar && (sender as TextBox).Text.IndexOf(splitChar) > 0)
            { e.Handled = true; }
            else if (e.KeyChar.ToString() == "-" && (sender as TextBox).Text.LastIndexOf('-') == 0) { }
            // KeyPress fires before the character reaches the box, so this saves the previous text
            // for TextChanged to restore.
            m_InputText = (sender as TextBox).Text;
        }
        /// <summary>
        /// Same filter driven by the input type, using CurrentCulture rather than CurrentUICulture
        /// for the separator.
        /// </summary>
        public static void TextBoxs_KeyPress(object sender, KeyPressEventArgs e, InputType type)
        {
            string splitChar = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            string realPattern = "^-|[0-9]|\\" + splitChar + "$";
            // Integer input allows digits only; Positive input allows digits and the separator but
            // no minus.
            if (type == InputType.Integer) realPattern = "^[0-9]$";
            else if (type == InputType.Positive) realPattern = "^[0-9]|\\" + splitChar + "$";
            Regex realPat = new Regex(realPattern);
            if (!realPat.Match(e.KeyChar.ToString()).Success && e.KeyChar.ToString() != "\b")
            { e.Handled = true; }
            else if (e.KeyChar.ToString() == splitChar && (sender as TextBox).Text.IndexOf(splitChar) > 0)
            { e.Handled = true; }
            else if (e.KeyChar.ToString() == "-" && (sender as TextBox).Text.LastIndexOf('-') == 0) { }
            m_InputText = (sender as TextBox).Text;
        }

        /// <summary>
        /// Keeps empty text, restores the stored text when the new value fails IsValidValue without
        /// finalCheck, and otherwise stores the new value as the last good text.
        /// </summary>
        public static void TextBoxs_TextChanged(object sender, EventArgs e)
        {
            if (sender as TextBox == null) return;
            string str = (sender as TextBox).Text;
            if (string.IsNullOrEmpty(str))
            { (sender as TextBox).Text = string.Empty; }
            else if (!Global.IsValidValue(str, false))
            { (sender as TextBox).Text = m_InputText; }
            else
            { m_InputText = str; }
        }

        /// <summary>
        /// Both branches re-parse non-empty text with NCConvert and write it back in
        /// double.ToString form, or clear it if parsing fails; empty text is left as it is.
        /// </summary>
        public static void TextBoxs_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (sender as TextBox == null) return;
                string str = (sender as TextBox).Text;
                if (!string.IsNullOrEmpty(str) && !Global.IsNumber(str))
                {
                    bool cvtRes = true;
                    double dbValue = NCConvert.StringToDouble(str, out cvtRes);
                    if (cvtRes)
                        (sender as TextBox).Text = dbValue.ToString();
                    else
                        (sender as TextBox).Text = string.Empty;
                }
                else
                {

                    if (!string.IsNullOrEmpty(str))
                    {
                        bool cvtRes = true;
                        double dbValue = NCConvert.StringToDouble(str, out cvtRes);
                        if (cvtRes)
                            (sender as TextBox).Text = dbValue.ToString();
                        else
                            (sender as TextBox).Text = string.Empty;
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged, the box is cleared, and
                // Bugout.CreateException is called.
                Bugout.WriteException(ex);
                (sender as TextBox).Text = string.Empty;
                Bugout.CreateException(ex);
            }
        }

        public static string LoadErrorMessage(ErrorCode errType)
        {
            string keyValue = "Unknown Error!";
            return keyValue;
        }

        /// <summary>
        /// Adds the first three components only: (1,2,3) + (4,5,6) gives (5,7,9); longer arrays
        /// lose their extra slots and shorter ones throw.
        /// </summary>
        public static double[] pointAdd(double[] pt1, double[] pt2)
        {
            double[] pt = new double[3];
            pt[0] = pt1[0] + pt2[0];
            pt[1] = pt1[1] + pt2[1];
            pt[2] = pt1[2] + pt2[2];
            return pt;
        }

        /// <summary>
        /// Subtracts component-wise over three slots: (4,5,6) - (1,2,3) gives (3,3,3).
        /// </summary>
        public static double[] pointSub(double[] pt1, double[] pt2)
        {
            double[] pt = new double[3];
            pt[0] = pt1[0] - pt2[0];
            pt[1] = pt1[1] - pt2[1];
            pt[2] = pt1[2] - pt2[2];
            return pt;
        }

        /// <summary>
        /// Unlike get_WorkFaceIcon this has no FACE_3D case, so that value returns null.
        /// </summary>
        public static Icon get_WorkFaceIconbyFaceAlign(FaceAlign face)
        {
            Icon img = null;
            switch (face)
            {
                case FaceAlign.FACE_LEFT:
                    img = IconResource.Measure_LeftFace;
                    break;
                case FaceAlign.FACE_RIGHT:
                    img = IconResource.Measure_RightFace;
                    break;
                case FaceAlign.FACE_FRONT:
                    img = IconResource.Measure_FrontFace;
                    break;
                case FaceAlign.FACE_BACK:
                    img = IconResource.Measure_BackFace;
                    break;
                case FaceAlign.FACE_BOTTOM:
                    img = IconResource.Measure_BottomFace;
                    break;
                case FaceAlign.FACE_TOP:
                    img = IconResource.Measure_TopFace;
                    break;
            }
            return img;
        }

        /// <summary>
        /// Chooses a report logo from the configured OEM value, with three specific OEMs mapped to
        /// their own images and any other value falling back to the general logo.
        /// </summary>
        public static Image OEMReportLogo
        {
            get
            {
                if (NCGUtility.OEM == eOEMType.Lorvelio)
                {
                    return IconResource.LorvelioReportLogo;
                }
                else if (NCGUtility.OEM == eOEMType.Garrolor)
                {
                    return IconResource.SmoothRTF;
                }
                else if (NCGUtility.OEM == eOEMType.Elmera)
                {
                    return IconResource.NCGageLogo_Selvotro;
                }
                else
                {
                    return IconResource.GeneralReportlogo;
                }
            }
        }

        /// <summary>
        /// Maps a failure code to its localised message; codes without a case get a fixed English
        /// text ending in the numeric code.
        /// </summary>
        public static string ReportParameterTestError(CommandTestFailure failureType)
        {
            string strMsg = "";
            switch (failureType)
            {
                case CommandTestFailure.PARAMETER_PNT_NOT_ENOUGH:
                    strMsg = StringRes.MSG_PARAM_PNT_NOT_ENOUGH;
                    break;
                case CommandTestFailure.INVALID_CLEARANCE_HEIGHT:
                    strMsg = StringRes.MSG_INVALIDCLEARANCEHEIGHT;
                    break;
                case CommandTestFailure.PARAMETER_BAD_WIDTH:
                    strMsg = StringRes.MSG_PARAM_BAD_WIDTH;
                    break;
                case CommandTestFailure.PARAMETER_BAD_SWEEP_ANGLE:
                    strMsg = StringRes.MSG_PARAM_BAD_SWEEP_ANGLE;
                    break;
                case CommandTestFailure.PARAMETER_BAD_SEARCH_DISTANCE:
                    strMsg = StringRes.MSG_PARAM_BAD_SEARCH_DISTANCE;
                    break;
                case CommandTestFailure.PARAMETER_BAD_PREHIT:
                    strMsg = StringRes.MSG_PARAM_BAD_PREHIT;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEVELS:
                    strMsg = StringRes.MSG_PARAM_BAD_LEVELS;
                    break;
                case CommandTestFailure.PARAMETER_BAD_HALF_ANGLE:
                    strMsg = StringRes.MSG_PARAM_BAD_HALF_ANGLE;
                    break;
                case CommandTestFailure.PARAMETER_BAD_DIAMETER:
                    strMsg = StringRes.MSG_PARAM_BAD_DIAMETER;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_LEVELS:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_LEVELS;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_CENTERS:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_CENTERS;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_DIAMETER:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_DIAMETER;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_CORNER:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_CORNER;
                    break;
                case CommandTestFailure.PARAMETER_BAD_ROUGH_ALIGN:
                    strMsg = StringRes.WARN_ROUGH_ALIGN_NOT_CLOSE_2TARGET;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_LINE_LENGTH:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_LINE_LENGTH;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_LINE_DIRECTION:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_LINE_DIRECTION;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_PLANE_RECTANGLE:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_PLANE_RECTANGLE;
                    break;
                case CommandTestFailure.PARAMETER_BAD_NOT_SUPPORTED_SKEWED_LEARNING:
                    strMsg = StringRes.MSG_PARAM_NOT_SUPPORTED_SKEWED_LEARNING;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_WIDTH:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_WIDTH;
                    break;
                case CommandTestFailure.PARAMETER_BAD_SPHERE_ANGLE:
                    strMsg = StringRes.MSG_PARAM_BAD_SPHERE_ANGLE;
                    break;
                case CommandTestFailure.PARAMETER_BAD_ROTARY_ANGLE:
                    strMsg = StringRes.MSG_PARAM_BAD_ROTARY_ANGLE;
                    break;
                case CommandTestFailure.PARAMETER_INVALID_POINT_LEVELS:
                    strMsg = StringRes.MSG_PARAM_INVALID_POINT_LEVELS;
                    break;
                case CommandTestFailure.PARAMETER_BAD_AXIS_LINE_ANGLE:
                    strMsg = StringRes.MSG_PARAM_BAD_AXIS_LINE_ANGLE;
                    break;
                case CommandTestFailure.PARAMETER_BAD_SAFE_HEIGHT:
                    strMsg = StringRes.MSG_PARAM_BAD_SAFE_HEIGHT;
                    break;
                case CommandTestFailure.WRIST_PROBE_ANGLES_NOT_CALIBRATED:
                    strMsg = StringRes.WARN_BAD_WRIST_ANGLE_CALIBRATION;
                    break;
                case CommandTestFailure.NOT_SUPPORT_PROBE_DIRECTION_IN_SET_WORK:
                    strMsg = StringRes.WARN_NOT_SUPPORT_PROBE_DIRECTION_IN_SET_WORK_OFFSET;
                    break;
                case CommandTestFailure.MSG_ONLY_SUPPORT_PROBE_Z_DIRECTION:
                    strMsg = StringRes.WARN_MSG_ONLY_SUPPORT_PROBE_Z_DIRECTION;
                    break;
                case CommandTestFailure.PARAMETER_START_POS_TOO_LOW:
                    strMsg = StringRes.WARN_START_POS_TOO_LOW;
                    break;
                case CommandTestFailure.PARAMETER_BAD_WRIST_FOR_SHAFT:
                    strMsg = StringRes.MSG_PARAM_BAD_WRIST_FOR_SHAFT;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_VECTOR:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_VECTOR;
                    break;
                case CommandTestFailure.MSG_INVALID_FEEDRATE:
                    strMsg = StringRes.MSG_PARAM_BAD_INVALID_FEEDRATE;
                    break;
                case CommandTestFailure.PARAMETER_BAD_LEARNED_NO_RATATION_SHAFT:
                    strMsg = StringRes.MSG_PARAM_BAD_LEARNED_NO_RATATION_SHAFT;
                    break;
                case CommandTestFailure.PARAMETER_BAD_ROTARY_ANGLE_SMALL:
                    strMsg = StringRes.MSG_PARAM_SMALL_ROTARY_ANGLE;
                    break;
                case CommandTestFailure.PARAMETER_ZERO_DOMINATE_ANGLE:
                    strMsg = StringRes.MSG_PARAM_ZERO_DOMINATE_ANGLE;
                    break;
                case CommandTestFailure.PARAMETER_INVALID_AXIS_SHAPE_COMBINATION:
                    strMsg = StringRes.MSG_PARAM_INVALID_AXIS_SHAPE_COMBINATION;
                    break;
                case CommandTestFailure.MSG_W_POSITION_WRONG_UNDER_MOVE_AXES:
                    strMsg = StringRes.MSG_W_POSITION_WRONG_UNDER_MOVE_AXES;
                    break;
                case CommandTestFailure.MSG_WRIST_SPINDEL_NOT_CALIBRATED:
                    strMsg = StringRes.PCD_MSG_WRIST_OF_SELECTED_SPINDLE_NOT_CALIBRATED;
                    break;
                default:
                    // A code of 57 would produce "Need to add lang resourece for 57".
                    strMsg = "Need to add lang resourece for " + ((int)failureType).ToString();
                    break;
            }
            return strMsg;
        }

        /// <summary>
        /// Depth-first search for the first descendant whose Name matches exactly by ordinal
        /// comparison, checking each child before its subtree; returns null when nothing matches.
        /// </summary>
        public static Control GetControl(Control ctrl, string ctrlName)
        {
            Control subCtrl = null;
            var enumer = ctrl.Controls.GetEnumerator();
            while (enumer.MoveNext())
            {
                Control c = enumer.Current as Control;
                if (c != null)
                {
                    if (string.Compare(c.Name, ctrlName) == 0)
                    {
                        subCtrl = c;
                        break;
                    }
                    // The result of searching this child's subtree stops the outer loop as soon as
                    // it finds a match.
                    c = GetControl(c, ctrlName);
                    if (c != null)
                    {
                        subCtrl = c;
                        break;
                    }
                }
            }
            return subCtrl;
        }

        /// <summary>
        /// Trims, checks the characters with finalCheck, then converts the untrimmed text; values
        /// from -90 to 90 inclusive pass, so 90 passes and 90.5 fails.
        /// </summary>
        public static bool IsDoubleValidForVectorAngle1(string txt)
        {
            bool retVal = false;
            string strValue = txt.Trim();
            if (!String.IsNullOrEmpty(strValue))
            {
                if (IsValidValue(strValue, true))
                {
                    double value = 0;
                    value = ConvertToDouble(txt);
                    if (-90 <= value && value <= 90)
                        retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Accepts 0 up to but not including 360, so 359.9 passes while 360 and -0.5 fail.
        /// </summary>
        public static bool IsDoubleValidForVectorAngle2(string txt)
        {
            bool retVal = false;
            string strValue = txt.Trim();
            if (!String.IsNullOrEmpty(strValue))
            {
                if (IsValidValue(strValue, true))
                {
                    double value = 0;
                    value = ConvertToDouble(txt);
                    if (0 <= value && value < 360)
                        retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Checks the characters only, without converting, so any well-formed signed decimal
        /// passes.
        /// </summary>
        public static bool IsDoubleValid(string txt)
        {
            bool retVal = false;
            string strValue = txt.Trim();
            if (!String.IsNullOrEmpty(strValue))
            {
                if (IsValidValue(strValue, true))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Trimmed text must be a natural number, so "0" is rejected.
        /// </summary>
        public static bool IsIntValid(string txt)
        {
            bool retVal = false;
            string strValue = txt.Trim();
            if (!String.IsNullOrEmpty(strValue))
            {
                if (IsNaturalNumber(strValue))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Trimmed text must be non-empty and free of the characters IsValidName rejects.
        /// </summary>
        public static bool IsFileNameValid(string txt)
        {
            bool retVal = false;
            string strValue = txt.Trim();
            if (!String.IsNullOrEmpty(strValue))
            {
                if (IsValidName(strValue))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// Sets the text directly on the owning thread and otherwise marshals the assignment
        /// through Invoke, which waits for the UI thread to finish it.
        /// </summary>
        public static void textControl(Control myControl, string txt)
        {
            if (myControl.InvokeRequired)
            {
                myControl.Invoke(new MethodInvoker(
                    delegate()
                    {
                        myControl.Text = txt;
                    }));
            }
            else
            {
                myControl.Text = txt;
            }
        }

        /// <summary>
        /// Same thread handling, but writes the custom text box's PCDText property instead of Text.
        /// </summary>
        public static void textControl(PCDStarTextBox myControl, string txt)
        {
            if (myControl.InvokeRequired)
            {
                myControl.Invoke(new MethodInvoker(
                    delegate ()
                    {
                        myControl.PCDText = txt;
                    }));
            }
            else
            {
                myControl.PCDText = txt;
            }
        }

        /// <summary>
        /// Scales by the smaller of the width and height ratios so the aspect ratio is kept:
        /// 200x100 fitted into 50x50 uses 0.25 and gives 50x25.
        /// </summary>
        public static Image resizeImage(Image imgToResize, Size size)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);

            // Picking the smaller ratio keeps both dimensions within the target; the other side
            // ends up shorter.
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = (int)(sourceWidth * nPercent);
            int destHeight = (int)(sourceHeight * nPercent);


            // The new bitmap belongs to the caller, while the Graphics object is disposed here
            // once drawing is done.
            Bitmap b = new Bitmap(destWidth, destHeight);
            Graphics g = Graphics.FromImage((Image)b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

            g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
            g.Dispose();

            return (Image)b;
        }
        #endregion

        #region Open Hole Probe


        /// <summary>
        /// Get the available axis for counter
        /// </summary>
        /// <param name="counterAxis"></param>
        /// <returns></returns>
        public static bool GetCounterAxis(out List<AxisDef> counterAxis)
        {
            // Fills the list with the axes the counter shows and returns true on every path.
            MachineManager machMgr = Core.MachineManager;

            // For one specific OEM value every available machine axis is used; otherwise the axes
            // come from the active kinematics model.
            if (NCGUtility.OEM == eOEMType.Garrolor)
            {
                counterAxis = machMgr.GetAllAvailableAxis();
            }
            else
            {
                KinematicsModel machModel = machMgr.GetActiveModel();
                counterAxis = machModel.KinematicsAxes;
            }


            return true;
        }//GetCounterAxis

        #endregion


    }//End Of Gloabal
}
