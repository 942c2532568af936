/*
 * Default product identity: fixed name, ID, data file and license file strings, each virtual so a
 * subclass can replace any of them.
 */
namespace Customization
{
    public class BehaviorBase : IOEMBehavior
    {
        public virtual string ProductName()
        {
            return "NC Gage";
        }
        public virtual string ProductID()
        {
            return "NCGage";
        }

        public virtual string DataFileName()
        {
            return "NCGage.dat";
        }

        public virtual string LicenseFileName()
        {
            return "NCGageLicense.lic";
        }
        
    }
}
