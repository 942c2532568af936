using System;
using System.IO;
using System.Text;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using Xunit;

namespace Tests
{
    // A settings document written, saved and read back through XMLUtilities the way the setup
    // and program files are: each value type comes back as it was written, a missing or bad value
    // is reported, and the schema check accepts only a conforming file.
    public class XMLUtilitiesTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "XMLUtilitiesTests_" + Guid.NewGuid().ToString("N"));

        public XMLUtilitiesTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            Directory.Delete(_folder, true);
        }

        private XmlDocument WriteAndLoadSettings()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement setup = (XmlElement)doc.AppendChild(doc.CreateElement("Setup"));
            XmlElement statistics = XMLUtilities.AddElement(doc, setup, "Statistics");
            XMLUtilities.AddAttribute(doc, statistics, "LayoutMode", LayoutModes.EstimatedHeight.ToString());
            XMLUtilities.AddAttribute(doc, statistics, "LastN", 50);
            XMLUtilities.AddAttribute(doc, statistics, "EnableQCOM", true);
            XMLUtilities.AddAttribute(doc, statistics, "Tolerance", 0.025);
            XMLUtilities.AddAttribute(doc, statistics, "LastN", 30, false);
            XmlElement tip = XMLUtilities.CreateElement(doc, setup, "TipOffset", "XYZ", new double[] { 1.5, -2.25, 100 });
            XMLUtilities.AddAttribute(doc, tip, "Flags", new bool[] { true, false, true }, true, 3);
            XMLUtilities.ReplaceElementAttribute(doc, setup, "Calibration", "Date", new DateTime(2019, 3, 5, 8, 7, 9, 500));

            string file = Path.Combine(_folder, "Setup.xml");
            Assert.True(XMLUtilities.SaveXMLFile(doc, file));
            XmlDocument loaded = new XmlDocument();
            loaded.Load(file);
            return loaded;
        }

        [Fact]
        public void SettingsDocumentReadsBackWhatWasWritten()
        {
            XmlDocument doc = WriteAndLoadSettings();
            XmlElement setup = XMLUtilities.GetRootElement(doc, "Setup");
            XmlElement statistics = XMLUtilities.GetElement(doc, setup, "Statistics");

            string layout = null;
            Assert.True(XMLUtilities.GetAttribute(doc, statistics, "LayoutMode", ref layout));
            Assert.Equal(LayoutModes.SetImageHeightDirectly, (LayoutModes)Enum.Parse(typeof(LayoutModes), layout));
            int lastN;
            Assert.True(XMLUtilities.GetAttribute(doc, statistics, "LastN", out lastN));
            Assert.Equal(30, lastN);
            bool enable = false;
            Assert.True(XMLUtilities.GetAttribute(doc, statistics, "EnableQCOM", ref enable));
            Assert.True(enable);
            double tolerance;
            Assert.True(XMLUtilities.GetAttribute(doc, statistics, "Tolerance", out tolerance));
            Assert.Equal(0.025, tolerance);

            double[] xyz = null;
            Assert.True(XMLUtilities.GetElementValue(doc, setup, "TipOffset", "XYZ", ref xyz));
            Assert.Equal(new double[] { 1.5, -2.25, 100 }, xyz);
            bool[] flags;
            Assert.True(XMLUtilities.GetAttribute(doc, XMLUtilities.GetElement(doc, setup, "TipOffset"), "Flags", out flags, 3));
            Assert.Equal(new[] { true, false, true }, flags);

            // Dates are stored to the whole second.
            DateTime date = DateTime.MinValue;
            Assert.True(XMLUtilities.GetElementValue(doc, setup, "Calibration", "Date", ref date));
            Assert.Equal(new DateTime(2019, 3, 5, 8, 7, 9), date);
        }

        [Fact]
        public void MissingOrBadValuesAreReportedAndPresetDefaultsStay()
        {
            XmlDocument doc = WriteAndLoadSettings();
            XmlElement setup = XMLUtilities.GetRootElement(doc, "Setup");
            XmlElement statistics = XMLUtilities.GetElement(doc, setup, "Statistics");

            int refreshInterval = 10;
            Assert.False(XMLUtilities.GetAttribute(doc, statistics, "QcomRefresh_SoftInterval", ref refreshInterval));
            Assert.Equal(10, refreshInterval);
            double[] center = { 7, 8, 9 };
            Assert.False(XMLUtilities.GetElementValue(doc, setup, "ArtifactCenter", "XYZ", ref center));
            Assert.Equal(new double[] { 7, 8, 9 }, center);

            // The out readers give their own default instead.
            int softInterval;
            Assert.False(XMLUtilities.GetAttribute(doc, statistics, "QcomRefresh_SoftInterval", out softInterval));
            Assert.Equal(0, softInterval);

            // Text that is not of the asked type is refused, and a ref value keeps its default.
            int layout = 3;
            Assert.False(XMLUtilities.GetAttribute(doc, statistics, "LayoutMode", ref layout));
            Assert.Equal(3, layout);
            bool flag;
            Assert.False(XMLUtilities.GetAttribute(doc, statistics, "LastN", out flag));
        }

        [Fact]
        public void ValidateAcceptsOnlyADocumentThatMatchesTheSchema()
        {
            string xsd = Path.Combine(_folder, "Setup.xsd");
            File.WriteAllText(xsd,
                "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>" +
                "<xs:element name='Setup'><xs:complexType><xs:sequence>" +
                "<xs:element name='Statistics'><xs:complexType>" +
                "<xs:attribute name='LastN' type='xs:int' use='required'/>" +
                "</xs:complexType></xs:element>" +
                "</xs:sequence></xs:complexType></xs:element></xs:schema>");

            using (var good = new MemoryStream(Encoding.UTF8.GetBytes("<Setup><Statistics LastN='30'/></Setup>")))
            {
                Assert.True(XMLUtilities.Validate(good, xsd));
                // The stream is rewound for the caller.
                Assert.Equal(0, good.Position);
            }
            using (var bad = new MemoryStream(Encoding.UTF8.GetBytes("<Setup><Statistics LastN='many'/></Setup>")))
                Assert.False(XMLUtilities.Validate(bad, xsd));
            using (var missing = new MemoryStream(Encoding.UTF8.GetBytes("<Setup/>")))
                Assert.False(XMLUtilities.Validate(missing, xsd));
        }
    }
}
