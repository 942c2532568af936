using System;
using System.Globalization;
using System.Threading;
using Garrolor.Software.NCGage.HelperLib;
using Utilities;
using Xunit;

namespace Tests
{
    // How Utilities turns units and values into the text the settings and program files keep, and back.
    public class UnitConversionTests
    {
        [Fact]
        public void MeasurementUnitNamesRoundTripAndUnknownIsMillimetres()
        {
            Assert.Equal("Inch", UnitUtility.GetMeasurementUnitString(MeasurementUnits.Inch));
            Assert.Equal("mm", UnitUtility.GetMeasurementUnitString(MeasurementUnits.mm));
            Assert.Equal(MeasurementUnits.Inch, UnitUtility.GetMeasurementUnit("Inch"));
            Assert.Equal(MeasurementUnits.mm, UnitUtility.GetMeasurementUnit("mm"));
            Assert.Equal(MeasurementUnits.mm, UnitUtility.GetMeasurementUnit("inch"));
        }

        [Fact]
        public void DimensionTypeGivesItsConversion()
        {
            Assert.Equal(ConvertType.Angle, ExpressionType.ANGLETOX.GetConvertType());
            Assert.Equal(ConvertType.Angle, UnitConvertUtility.GetConvertType(ExpressionType.K));
            Assert.Equal(ConvertType.NoUnits, ExpressionType.None.GetConvertType());
            // Lengths convert between inch and mm: the linear conversion, under all its names.
            Assert.Equal(ConvertType.Linear, ExpressionType.X.GetConvertType());
            Assert.Equal(ConvertType.LENGTH, ExpressionType.DISTBETWEEN.GetConvertType());
        }

        [Fact]
        public void ReportAngleIsMovedToTheNominalsSideOfTheWrap()
        {
            Assert.Equal(365.0, NCConvert.ConvertReportAngleClose(350.0, 5.0));
            Assert.Equal(-10.0, NCConvert.ConvertReportAngleClose(5.0, 350.0));
            Assert.Equal(40.0, NCConvert.ConvertReportAngleClose(30.0, 40.0));
        }

        [Fact]
        public void StoredVectorsAndDatesIgnoreTheUsersCulture()
        {
            CultureInfo saved = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

                string stored = NCConvert.VectorToString(new[] { 1.25, -0.5, 100.0 });
                Assert.Equal("1.25 -0.5 100", stored);
                Assert.Equal(new[] { 1.25, -0.5, 100.0 }, NCConvert.StringToVector(stored));
                Assert.Equal(new[] { 0.0, 0.0, 0.0 }, NCConvert.StringToVector(string.Empty));

                var date = new DateTime(2019, 3, 5, 8, 7, 9);
                Assert.Equal("2019;3;5;8;7;9", NCConvert.DateTimeToCSV(date));
                Assert.Equal(date, NCConvert.CSVToDateTime(NCConvert.DateTimeToCSV(date)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = saved;
            }
        }
    }
}
