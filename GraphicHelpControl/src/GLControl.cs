// GLControl: the OpenTK 2.0.0 package has no GLControl, so this is the smallest working one on top
// of it: a WinForms control that owns an OpenGL context on its own window (X11 under Mono, WGL on
// Windows), with the members the graphic-help pictures call.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private readonly GraphicsMode format;
        private IWindowInfo windowInfo;
        private GraphicsContext context;

        public GLControl() : this(GraphicsMode.Default) { }

        public GLControl(GraphicsMode mode)
        {
            format = mode;
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        public IGraphicsContext Context { get { return context; } }

        public bool VSync
        {
            get { return context != null && context.VSync; }
            set { if (context != null) context.VSync = value; }
        }

        public void MakeCurrent()
        {
            if (context != null) context.MakeCurrent(windowInfo);
        }

        public void SwapBuffers()
        {
            if (context != null) context.SwapBuffers();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (DesignMode)
                return;
            GraphicsMode mode = format;
            windowInfo = Configuration.RunningOnWindows ? OpenTK.Platform.Utilities.CreateWindowsWindowInfo(Handle) : CreateX11WindowInfo(ref mode);
            context = new GraphicsContext(mode, windowInfo);
            context.MakeCurrent(windowInfo);
            context.LoadAll();
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (context != null)
            {
                context.Dispose();
                context = null;
            }
            if (windowInfo != null)
            {
                windowInfo.Dispose();
                windowInfo = null;
            }
            base.OnHandleDestroyed(e);
        }

        protected override void OnResize(EventArgs e)
        {
            if (context != null) context.Update(windowInfo);
            base.OnResize(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (DesignMode) base.OnPaintBackground(e);
        }

        // Mono's WinForms keeps its X display, root window and screen in XplatUIX11's statics, and
        // makes its windows with the screen's default visual: the context takes that visual.
        private IWindowInfo CreateX11WindowInfo(ref GraphicsMode mode)
        {
            Type xplatui = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");
            IntPtr display = (IntPtr)StaticField(xplatui, "DisplayHandle");
            IntPtr root = (IntPtr)StaticField(xplatui, "RootWindow");
            int screen = (int)StaticField(xplatui, "ScreenNo");

            XVisualInfo info = new XVisualInfo { VisualID = XVisualIDFromVisual(XDefaultVisual(display, screen)) };
            mode = new GraphicsMode(mode.ColorFormat, mode.Depth, mode.Stencil, mode.Samples, mode.AccumulatorFormat, mode.Buffers, mode.Stereo) { Index = info.VisualID };
            int count;
            IntPtr infoPtr = XGetVisualInfo(display, (IntPtr)1 /* VisualIDMask */, ref info, out count);
            return OpenTK.Platform.Utilities.CreateX11WindowInfo(display, screen, Handle, root, infoPtr);
        }

        private static object StaticField(Type type, string name)
        {
            return type.GetField(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct XVisualInfo
        {
            public IntPtr Visual;
            public IntPtr VisualID;
            public int Screen;
            public int Depth;
            public int Class;
            public long RedMask;
            public long GreenMask;
            public long BlueMask;
            public int ColormapSize;
            public int BitsPerRgb;
        }

        [DllImport("libX11")]
        private static extern IntPtr XGetVisualInfo(IntPtr display, IntPtr vinfo_mask, ref XVisualInfo template, out int nitems);

        [DllImport("libX11")]
        private static extern IntPtr XDefaultVisual(IntPtr display, int screen);

        [DllImport("libX11")]
        private static extern IntPtr XVisualIDFromVisual(IntPtr visual);
    }
}
