/*
 * Contract for the four strings that identify a product and its files.
 */
namespace Customization
{
    public interface IOEMBehavior
    {
        string ProductName();
        string ProductID();
        string DataFileName();
        string LicenseFileName();
      
    }
}
