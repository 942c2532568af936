using System.Drawing;
using System.Windows.Forms;
using Utilities;
using NCLiteUI.Code;
using NCLiteUI.Forms.CustomControl.Counter;

namespace NCLiteUI
{
    /// <summary>
    /// The members of Global in the form most callers read them: properties beside Global's
    /// get_X()/set_X() methods, which stay. They stand in this base class because C# reserves the
    /// names get_X/set_X for a property X of the same class.
    /// </summary>
    public class GlobalAccessors
    {
        public static nint MainHandle { get { return Global.get_MainHandle(); } set { Global.set_MainHandle(value); } }
        public static int ScreenWidth { get { return Global.get_ScreenWidth(); } }
        public static int ScreenHeight { get { return Global.get_ScreenHeight(); } }
        public static int FrameWidth { get { return Global.get_FrameWidth(); } }
        public static int FrameHeight { get { return Global.get_FrameHeight(); } }
        public static int SubFormWidth { get { return Global.get_SubFormWidth(); } }
        public static int SubFormHeight { get { return Global.get_SubFormHeight(); } }
        public static Point SubFormLocation { get { return Global.get_SubFormLocation(); } }
        public static Size ScreenButtonSize { get { return Global.get_ScreenButtonSize(); } set { Global.set_ScreenButtonSize(value); } }
        public static Size LogoButtonSize { set { Global.set_LogoButtonSize(value); } }
        public static nint FeatureHandle { get { return Global.get_FeatureHandle(); } }
        public static CounterManager CounterManager { get { return Global.get_CounterManager(); } }
        public static NCClient NCClient { get { return Global.get_NCClient(); } }
        public static NCLiteUI.Forms.CustomControl.ProgramView.ProgramViewManager ProgramView { get { return Global.get_ProgramView(); } }
        public static ImageList LogoImageList { get { return Global.get_LogoImageList(); } }
        public static ImageList CommandImageList { get { return Global.get_CommandImageList(); } }

        public static int FrameWidthOffset(double rate) { return Global.get_FrameWidthOffset(rate); }
        public static int FrameHeightOffset(double rate) { return Global.get_FrameHeightOffset(rate); }
        public static Icon WorkFaceIcon(FaceAlign align) { return Global.get_WorkFaceIcon(align); }
    }
}
