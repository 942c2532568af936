using System;
using System.Windows.Forms;
using GraphicHelpControl;
using OpenTK.Graphics.OpenGL;
using Utilities;
using Utility.NC.Metrology;

namespace Tests
{
    /// <summary>
    /// Shows the teaching picture of the command named on the command line, hosted as
    /// MeasureFeature.AddGraphicHelp hosts it, and prints the red, green and blue of its centre.
    /// </summary>
    public static class PictureHost
    {
        [STAThread]
        public static int Main(string[] args)
        {
            var type = (CommandType)Enum.Parse(typeof(CommandType), args[0]);
            float[] centre = null;
            using (var form = new Form { Width = 400, Height = 300 })
            {
                var view = new DrawViewMeasure();
                form.Shown += (s, e) =>
                {
                    form.Controls.Add(view);
                    view.Dock = DockStyle.Fill;
                    view.VSync = false;
                    view.InitDrawView(new GraphicOptions { CommandType = type, Face = MeasurementFace.ZPlus });
                };
                var timer = new Timer { Interval = 500 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    view.Refresh();
                    view.MakeCurrent();
                    // Mesa keeps the drawn frame in the back buffer after the swap.
                    GL.ReadBuffer(ReadBufferMode.Back);
                    centre = new float[3];
                    GL.ReadPixels(view.Width / 2, view.Height / 2, 1, 1, PixelFormat.Rgb, PixelType.Float, centre);
                    form.Close();
                };
                timer.Start();
                Application.Run(form);
            }
            if (centre == null)
                return 1;
            Console.WriteLine(string.Join(" ", Array.ConvertAll(centre, c => c.ToString(System.Globalization.CultureInfo.InvariantCulture))));
            return 0;
        }
    }
}
