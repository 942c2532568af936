using System;
using System.IO;
using Customization;
using Utility.NC.Metrology;
using Xunit;

namespace Tests
{
    // The edition the start reads (NCGUtility.CheckOEM sets it from the machine maker's name) decides the
    // names the program uses: its settings and licence files and the programs it starts by file name.
    public class OEMBehaviorTests
    {
        [Fact]
        public void EditionChoosesItsNamesAndTheDefaultNamesTheBuiltPrograms()
        {
            try
            {
                // CheckOEM's spelling for the Pelvavel maker gives that edition's own set.
                OEMFactory.setOEMType(eOEMType.Pelvavel);
                IOEMBehavior pelvavel = OEMFactory.Instance.OEMBehavior();
                Assert.Equal("SmoothOMM", pelvavel.ProductID());
                Assert.Equal("SmoothOMM.dat", pelvavel.DataFileName());
                Assert.Equal("SmoothOMMLicense.lic", pelvavel.LicenseFileName());

                // A maker without a set of its own takes the default, whose programs are those built here.
                OEMFactory.setOEMType(eOEMType.Lorvelio);
                IOEMBehavior other = OEMFactory.Instance.OEMBehavior();
                Assert.Equal("NC Gage", other.ProductName());
                Assert.Equal("NCGage.dat", other.DataFileName());
                string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "bin"));
                Assert.True(File.Exists(Path.Combine(bin, other.ProductID() + "_ConfigTool.exe")));
                Assert.True(File.Exists(Path.Combine(bin, other.ProductID() + "Assistant.exe")));
            }
            finally
            {
                OEMFactory.setOEMType(eOEMType.eNONE);
            }
        }
    }
}
