/*
 * Picks the product identity: setOEMType stores a type shared by all callers, and OEMBehavior on
 * the lazily created Instance maps that type to a behavior object.
 */
using Utility.NC.Metrology;

namespace Customization
{
    public class OEMFactory
    {
        public static OEMFactory Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new OEMFactory();
                }
                return _instance;
            }
        }
        public static void setOEMType(eOEMType oem)
        {
            _oemType = oem;
        }
        private static OEMFactory _instance = null;
        private static eOEMType _oemType = eOEMType.eNONE;
        private IOEMBehavior _behavior = null;
        public OEMFactory()
        {
        }
        public IOEMBehavior OEMBehavior()
        {
            // Builds a new object on each call, so it reflects the latest setOEMType; eNONE and
            // unlisted types get the default names.
            switch (_oemType)
            {
                case eOEMType.ePELVAVEL:
                    _behavior = new PelvavelBehavior();
                    break;
                default:
                    _behavior = new BehaviorBase();
                    break;
            }
            return _behavior;
        }
    }
}
