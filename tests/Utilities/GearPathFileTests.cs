using System.Xml;
using Utilities.ExternalFile.QuindosGear;
using Xunit;

namespace Tests
{
    // The gear probing path that the 3-D curve measurement saves to its XML element and reads back.
    public class GearPathFileTests
    {
        [Fact]
        public void SavedDistancesLoadBackWithTheirFractions()
        {
            var saved = new Gear3DPath { PrehitDistance = 2.5, SearchDistance = 4.25, RetractDistance = 1.5 };

            var doc = new XmlDocument();
            XmlElement feature = doc.CreateElement("Feature");
            doc.AppendChild(feature);
            saved.Save(doc, feature);

            var loaded = new Gear3DPath();
            loaded.Load(doc, feature);
            Assert.Equal(2.5, loaded.PrehitDistance);
            Assert.Equal(4.25, loaded.SearchDistance);
            Assert.Equal(1.5, loaded.RetractDistance);
        }
    }
}
