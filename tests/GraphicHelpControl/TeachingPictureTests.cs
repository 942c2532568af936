using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The teaching picture of the measure and teach-in screens, drawn into a real GL context
    /// (Xvfb and Mesa) by a program that hosts it as the screens do, with model/ beside it.
    /// </summary>
    public class TeachingPictureTests
    {
        [Fact]
        public void QualifyProbePictureDrawsTheBoreModel()
        {
            string host = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PictureHost.exe");
            var start = new ProcessStartInfo("mono", "\"" + host + "\" QualifyProbe")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetTempPath(),
            };
            string output;
            using (var process = Process.Start(start))
            {
                output = process.StandardOutput.ReadToEnd();
                Assert.True(process.WaitForExit(60000), "the picture was not drawn");
                Assert.Equal(0, process.ExitCode);
            }
            float[] centre = output.Trim().Split(' ').Select(v => float.Parse(v, CultureInfo.InvariantCulture)).ToArray();

            // The picture looks through the bore: the centre is its lit grey inner wall, not the
            // black background or the red probe tip.
            Assert.True(centre[0] > 0.2f, "centre pixel is background: " + output);
            Assert.Equal(centre[0], centre[1], 2);
            Assert.Equal(centre[0], centre[2], 2);
        }
    }
}
