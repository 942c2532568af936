using System.Collections.Generic;
using System.Xml;
using NCLiteCore;
using Xunit;

namespace Tests
{
    // The tip's vector-compensation map (NCLiteCore.VectorCompensation) as the probe file stores
    // it: a map built from a calibration's error list is saved and read back whole.
    public class VectorCompensationTests
    {
        [Fact]
        public void MapBuiltFromErrorListIsSavedWhole()
        {
            VectorCompensation comp = new VectorCompensation(false);
            comp.SetupErrorMap(new KeyValuePair<double[], double>[]
            {
                new KeyValuePair<double[], double>(new double[] { 1, 0, 0 }, 0.001),
                new KeyValuePair<double[], double>(new double[] { 0, 1, 0 }, 0.002),
                new KeyValuePair<double[], double>(new double[] { 0, 0, 1 }, 0.003),
            });

            XmlDocument doc = new XmlDocument();
            XmlElement elem = doc.CreateElement("VectorComp");
            doc.AppendChild(elem);
            comp.Save(doc, elem);

            VectorCompensation loaded = new VectorCompensation(false);
            loaded.Load(doc, elem, 0);
            Assert.Equal(3, loaded.ErrorMap.Length);
            Assert.Equal(0.002, loaded.ErrorMap[1].Error, 9);
        }
    }
}
