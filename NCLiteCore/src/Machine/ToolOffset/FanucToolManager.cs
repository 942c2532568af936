/*
 * Builds Fanuc-specific tool-offset data objects according to the offset memory type inherited
 * from ToolManager, and keeps the base class's machine API access and get/set calls. Types A, B
 * and C each map to their own Fanuc class. Any other type, TypeD included, yields null.
 */
using Garrolor.Software.NCGage.HelperLib;

namespace NCLiteCore.Machine.ToolOffset
{
    public class FanucToolManager : ToolManager 
    {
        public FanucToolManager(int tNumber)
            : base(tNumber)
        {

        }

        public override Utilities.SupportInterface.ToolOffsetData CreateToolOffsetByMemoryType()
        {
            Utilities.SupportInterface.ToolOffsetData tofs = null;
            // Reads the inherited property, so a memory type assigned after construction is the
            // one used.
            switch (base.OffsetMemoryType)
            {
                case Utilities.MemoryType.TypeA:
                    tofs = new Utilities.SupportInterface.FanucToolOffsetTypeA((int)m_toolNumber);
                    break;
                case Utilities.MemoryType.TypeB:
                    tofs = new Utilities.SupportInterface.FanucToolOffsetTypeB((int)m_toolNumber);
                    break;
                case Utilities.MemoryType.TypeC:
                    tofs = new Utilities.SupportInterface.FanucToolOffsetTypeC((int)m_toolNumber);
                    break;
            }
            return tofs;
        }
    }
}
