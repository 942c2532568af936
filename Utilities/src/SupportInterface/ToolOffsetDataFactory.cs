/*
 * Chooses which ToolOffsetData subclass to create from the OEM, tool table type and memory type
 * captured at construction, and numbers it with the parsed tool number. HAAS always gets
 * ToolOffsetTypeB. PELVAVEL gets MazatrolToolData for a Mazatrol table and otherwise the A, B or
 * CD layout. Every other OEM, and PELVAVEL with an unlisted memory type, gets a Fanuc layout, with
 * FanucToolOffsetTypeC as the fallback.
 */
using Utility.NC.Metrology;

namespace Utilities.SupportInterface
{
    public class ToolOffsetDataFactory
    {
        private eToolTableType _tableType;
        private eOEMType _oem;
        private MemoryType _memoryType;

        private int _toolNumber;

        private tagControllerType _ctrlType;

        public ToolOffsetDataFactory(eOEMType oem, eToolTableType tableType, MemoryType memoryType, string toolNumber, tagControllerType ctlrtype)
        {
            _oem = oem;
            _tableType = tableType;
            _memoryType = memoryType;
            _ctrlType = ctlrtype;

            // A string that does not parse leaves _toolNumber at 0, so for example "T5" creates
            // entry number 0.
            int.TryParse(toolNumber, out _toolNumber);
        }

        public ToolOffsetData Create()
        {
            if (_oem == eOEMType.HAAS)
            {
                return new ToolOffsetTypeB(_toolNumber);
            }

            if (_oem == eOEMType.PELVAVEL)
            {
                // A Mazatrol table takes priority over memory type for PELVAVEL.
                if (_tableType == eToolTableType.MazatrolToolData)
                {
                    return new MazatrolToolData(_toolNumber);
                }

                switch (_memoryType)
                {
                    case MemoryType.A:
                        return new ToolOffsetTypeA(_toolNumber);
                    case MemoryType.B:
                        return new ToolOffsetTypeB(_toolNumber);
                    case MemoryType.C:
                    case MemoryType.D:
                        return new ToolOffsetTypeCD(_toolNumber);
                    // A PELVAVEL memory type not listed falls through to the Fanuc layouts below.
                    default:
                        break;
                }
            }

            // Memory type D, handled above for PELVAVEL, lands in default here and gets the type C
            // layout.
            switch (_memoryType)
            {
                case MemoryType.A:
                    return new FanucToolOffsetTypeA(_toolNumber);
                case MemoryType.B:
                    return new FanucToolOffsetTypeB(_toolNumber);
                case MemoryType.C:
                    return new FanucToolOffsetTypeC(_toolNumber);
                default:
                    break;
            }

            return new FanucToolOffsetTypeC(_toolNumber);
        }
    }
}
