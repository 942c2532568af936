using System;
using System.IO;
using System.Xml.Serialization;
using CtrlrInterface;
using Garrolor.Software.NCGage.HelperLib;
using Kinematics;
using Utilities;
using Xunit;

namespace Tests
{
    // The controller settings file: what the config tool's SaveSettings puts into a MachineDef is
    // written as MachineDef.SaveMachineDef writes it (XmlSerializer, root NCData) and read back as
    // the engine loads it (checked against the shipped Schema/NCData.xsd first). The file's path
    // comes from NCGUtility, which does not start under Mono, so the test keeps the file itself.
    public class ControllerSettingsFileTests
    {
        private static readonly string Schema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Schema", "NCData.xsd");

        private static MachineDef Saved()
        {
            MachineDef mdef = new MachineDef();
            mdef.SetAxis(0, new AxisDef(true, "X", AxisType.Primary, MachineAxesEnum.XAxis, 1, eConnectType.ITEM_X, false));
            mdef.SetAxis(1, new AxisDef(true, "Y", AxisType.Primary, MachineAxesEnum.YAxis, 2, eConnectType.ITEM_X, false));
            mdef.SetAxis(2, new AxisDef(true, "Z", AxisType.Primary, MachineAxesEnum.ZAxis, 3, eConnectType.ITEM_X, false));
            mdef.SetAxis(3, new AxisDef(true, "B", AxisType.Rotary, MachineAxesEnum.B_Vect, 5, eConnectType.ITEM_X, false));
            mdef.CtrlrVendor = eControlModel.eFanuc;
            mdef.IpAddress = "127.0.0.1";
            mdef.Port = 8193;
            mdef.VariablesBase = 500;
            mdef.SettingsBase = 700;
            mdef.MacroBase = 7100;
            mdef.ToolOffsetMemoryType = MemoryType.LocalFile;
            mdef.EnableMTMService = true;
            mdef.MTMIPAddr = "Any";
            mdef.MTMPort = 8600;
            mdef.Version = "V4.0";
            return mdef;
        }

        // The file's text, written as SaveMachineDef writes it (UTF-8).
        private static string Write(MachineDef mdef)
        {
            using (MemoryStream s = new MemoryStream())
            {
                using (StreamWriter w = new StreamWriter(s, System.Text.Encoding.UTF8))
                    new XmlSerializer(typeof(MachineDef)).Serialize(w, mdef);
                return System.Text.Encoding.UTF8.GetString(s.ToArray());
            }
        }

        private static Stream File(string xml)
        {
            return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xml));
        }

        private static bool Valid(string xml)
        {
            using (Stream s = File(xml))
                return XMLUtilities.Validate(s, Schema);
        }

        [Fact]
        public void WhatTheToolSavesTheEngineReadsBack()
        {
            string xml = Write(Saved());
            Assert.True(Valid(xml));

            MachineDef read;
            using (Stream s = File(xml))
                read = (MachineDef)new XmlSerializer(typeof(MachineDef)).Deserialize(s);
            Assert.Equal(4, read.NumAxes);
            Assert.Equal(new[] { "X", "Y", "Z", "B" }, Array.ConvertAll(read.Axes, a => a.DisplayedName));
            Assert.Equal(MachineAxesEnum.B_Vect, read.GetAxis(3).MaptoNCGAxisID);
            Assert.Equal(AxisType.Rotary, read.GetAxis(3).KinematicsType);
            Assert.Equal(5, read.GetAxis(3).AddressOffset);
            Assert.Equal(eControlModel.Fanuc, read.CtrlrVendor);
            Assert.Equal(8193, read.Port);
            Assert.Equal(500, read.VariablesBase);
            Assert.Equal(700, read.SettingsBase);
            Assert.Equal(7100, read.MacroBase);
            Assert.Equal(MemoryType.LocalFile, read.ToolOffsetMemoryType);
            Assert.True(read.EnableMTMService);
            Assert.Equal("Any", read.MTMIPAddr);
            Assert.Equal(8600, read.MTMPort);
        }

        [Fact]
        public void AFileWithAWrongValueIsRefusedBeforeItIsRead()
        {
            string xml = Write(Saved());
            Assert.True(Valid(xml));
            Assert.False(Valid(xml.Replace("<MTMPort>8600</MTMPort>", "<MTMPort>port</MTMPort>")));
            // Enum names pass the schema as text; an unknown one stops the read itself, which the
            // engine's load reports as a corrupt file.
            string unknownVendor = xml.Replace("<CtrlrVendor>Fanuc</CtrlrVendor>", "<CtrlrVendor>NoSuchVendor</CtrlrVendor>");
            Assert.True(Valid(unknownVendor));
            using (Stream s = File(unknownVendor))
                Assert.Throws<InvalidOperationException>(() => new XmlSerializer(typeof(MachineDef)).Deserialize(s));
        }
    }
}
