using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Xsl;
using Garrolor.Software.NCGage.HelperLib;
using NCLiteCore.Aqdef;
using RTF;
using Xunit;

namespace Tests
{
    // The exports at the end of a run: the statistics XML written the way XmlOutputData writes it,
    // turned into CSV by the shipped XSLT\csv.xsl; and the RTF report, where a failed line is red
    // and the lines after it are not.
    public class ReportExportTests
    {
        [Fact]
        public void StatisticsXmlBecomesCsvLinePerDimension()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = (XmlElement)doc.AppendChild(doc.CreateElement("ExecutionTransaction"));
            XMLUtilities.AddAttribute(doc, root, "DateTime", "20260101120000", true);
            XMLUtilities.CreateElement(doc, root, "PartData", "PartName", "Bore");
            XMLUtilities.AddLocationOutput(doc, root, PCDObjectTypes.LinearLocationX, "X", "P1", 10.0, 10.5, 0.1, -0.1, "P1");

            XslCompiledTransform xsl = new XslCompiledTransform();
            xsl.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XSLT", "csv.xsl"));
            StringWriter csv = new StringWriter();
            xsl.Transform(doc, null, csv);

            string[] lines = csv.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.Equal("20260101120000,Bore,P1_Dimension,X,10,10.5,0.1,-0.1", lines[1]);
        }

        [Fact]
        public void AqdefMeasuredValueIsWrittenWithAPointUnderACommaCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                string text;
                using (StreamWriter fs = new StreamWriter(new MemoryStream()))
                {
                    fs.ExportTransaction(true, 12.5, 3, new DateTime(2026, 1, 1, 12, 0, 0));
                    fs.Flush();
                    fs.BaseStream.Position = 0;
                    text = new StreamReader(fs.BaseStream).ReadToEnd();
                }
                Assert.StartsWith("K0001/3 12.5" + Environment.NewLine, text);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }

        [Fact]
        public void RedHoldsForTheFailedLineOnly()
        {
            RTFBuilder rb = new RTFBuilder();
            rb.ForeColor(Color.Red);
            rb.Font(RTFFont.ARIAL).FontSize(18).AppendLine("P1 X out of tolerance");
            rb.Font(RTFFont.ARIAL).FontSize(18).AppendLine("P2 X");

            string rtf = rb.ToString();
            Assert.Contains("\\cf1 P1 X out of tolerance", rtf);
            Assert.Contains("{\\f0\\fs36 P2 X}", rtf);
        }
    }
}
