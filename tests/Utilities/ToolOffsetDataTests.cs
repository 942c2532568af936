using System.Collections.Generic;
using Utilities;
using Utilities.SupportInterface;
using Utility.NC.Metrology;
using Xunit;

namespace Tests
{
    // The record a controller's tool offset is read into (PCDMonitor, the tool-offset gRPC
    // service): its layout follows the maker, the tool table and the memory type, and a wear
    // correction is added in the field that layout keeps it in.
    public class ToolOffsetDataTests
    {
        private static ToolOffsetData Create(eOEMType oem, eToolTableType table, MemoryType memory, string toolNumber = "7")
        {
            return new ToolOffsetDataFactory(oem, table, memory, toolNumber, tagControllerType.generic).Create();
        }

        [Fact]
        public void LayoutFollowsMakerToolTableAndMemoryType()
        {
            Assert.IsType<ToolOffsetTypeB>(Create(eOEMType.HAAS, eToolTableType.EIAToolOffset, MemoryType.C));
            Assert.IsType<MazatrolToolData>(Create(eOEMType.PELVAVEL, eToolTableType.MazatrolToolData, MemoryType.A));
            Assert.IsType<ToolOffsetTypeA>(Create(eOEMType.PELVAVEL, eToolTableType.EIAToolOffset, MemoryType.A));
            Assert.IsType<ToolOffsetTypeCD>(Create(eOEMType.PELVAVEL, eToolTableType.EIAToolOffset, MemoryType.D));
            Assert.IsType<FanucToolOffsetTypeB>(Create(eOEMType.SP, eToolTableType.EIAToolOffset, MemoryType.B));
            // A PELVAVEL memory type with no layout of its own, and any unknown one, read as Fanuc C.
            Assert.IsType<FanucToolOffsetTypeC>(Create(eOEMType.PELVAVEL, eToolTableType.EIAToolOffset, MemoryType.E));
            Assert.IsType<FanucToolOffsetTypeC>(Create(eOEMType.SP, eToolTableType.EIAToolOffset, MemoryType.D));

            Assert.Equal(12, Create(eOEMType.SP, eToolTableType.EIAToolOffset, MemoryType.C, "12").toolOffsetNumber);
            Assert.Equal(0, Create(eOEMType.SP, eToolTableType.EIAToolOffset, MemoryType.C, "T12").toolOffsetNumber);
        }

        [Fact]
        public void WearCorrectionIsAddedInTheLayoutsWearField()
        {
            var fanucC = (FanucToolOffsetTypeC)Create(eOEMType.SP, eToolTableType.EIAToolOffset, MemoryType.C);
            fanucC.WearRadius = 0.02;
            fanucC.WearLength = 0.1;

            KeyValuePair<ToolOffsetType, double> radius = fanucC.GetWearRadiusValueAndType(0.005);
            KeyValuePair<ToolOffsetType, double> length = fanucC.GetWearLengthValueAndType(-0.03);
            Assert.Equal(ToolOffsetType.WearRadius, radius.Key);
            Assert.Equal(0.025, radius.Value, 9);
            Assert.Equal(ToolOffsetType.WearLength, length.Key);
            Assert.Equal(0.07, length.Value, 9);
            // The record itself keeps what the controller holds until the new value is written.
            Assert.Equal(0.02, fanucC.WearRadius);

            Dictionary<ToolOffsetType, double> values;
            fanucC.GetValueList(out values);
            var expected = new List<ToolOffsetType> { ToolOffsetType.GeoLength, ToolOffsetType.GeoRadius, ToolOffsetType.WearLength, ToolOffsetType.WearRadius };
            Assert.Equal(expected, new List<ToolOffsetType>(values.Keys));

            // Memory type A holds one value and no wear field: the caller is told None.
            ToolOffsetData typeA = Create(eOEMType.PELVAVEL, eToolTableType.EIAToolOffset, MemoryType.A);
            typeA.Value = 1.5;
            Assert.Equal(ToolOffsetType.None, typeA.GetWearRadiusValueAndType(0.1).Key);
        }
    }
}
