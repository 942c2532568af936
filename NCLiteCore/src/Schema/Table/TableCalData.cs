/*
 * Builds rotary-table calibration records from the built-in default data, and converts axis
 * identifiers between the two axis enumerations by member name.
 */
using System;

using System.Xml.Serialization;

using Garrolor.Software.NCGage.HelperLib;


namespace NCLiteCore.Schema.Table
{
    using System.IO;
    using GlobalResource;
    using Kinematics;
    using Utilities;

    public class TableCalData
    {
        /// <summary>
        /// Returns the first entry of a freshly loaded default set, so every call yields a new,
        /// unshared object.
        /// </summary>
        public static RotaryTablesRotaryTable Create(string pathToXsd)
        {
            RotaryTables hdr = LoadDefault(pathToXsd);
            return hdr.RotaryTable[0];
        }


        public static RotaryTables LoadDefault(string pathToXsd)
        {
            MemoryStream ms = new MemoryStream(StringRes.DEFAULT_TABLE_CAL_DATA);
            // The embedded default bytes are checked against the supplied schema before they are
            // deserialized.
            XMLUtilities.Validate(ms, pathToXsd);
            XmlSerializer deserializer = new XmlSerializer(typeof(RotaryTables));
            RotaryTables hdr = (RotaryTables)deserializer.Deserialize(ms);
            ms.Close();
            return hdr;
        }

        public static MachineAxesEnum Convert(MachineAxesType type)
        {
            // Enum.Parse matches by member name and throws ArgumentException when that name has no
            // counterpart.
            return (MachineAxesEnum)Enum.Parse(typeof(MachineAxesEnum), type.ToString());
        }

        public static MachineAxesType Convert(MachineAxesEnum type)
        {
            return (MachineAxesType)Enum.Parse(typeof(MachineAxesType), type.ToString());
        }
    }
}
