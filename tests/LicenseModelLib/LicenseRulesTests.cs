using System;
using System.IO;
using System.Text;
using System.Xml;
using Garrolor.Software.NCGage.HelperLib;
using GlobalResource;
using LicenseModelLib;
using Utility.NC.Metrology;
using Xunit;

namespace Tests
{
    // The licence rules of the key-code registration, through LicenseModel as the register screen
    // calls it: a code bound to another machine, a tampered code and a clock set back since the
    // last run are refused, and a refusal drops the licence to the basic pack. No key is made: the
    // tests start from the 90-day demo set-up and the system file that the licence model writes.
    // (A licence file for another PC is refused by its WMI fingerprint, which Mono doesn't read.)
    // The screens enable a function when the licence's pack and categories hold it.
    public class LicenseRulesTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ncg-licence-" + Guid.NewGuid().ToString("N"));

        public LicenseRulesTests()
        {
            Directory.CreateDirectory(_folder);
            LicenseModel.MemSystemFileFullPath = Path.Combine(_folder, "ncsys.dll");
            new LicenseModel().InitBradelinModel();
        }

        public void Dispose()
        {
            foreach (string file in Directory.GetFiles(_folder))
                File.SetAttributes(file, FileAttributes.Normal);
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void KeyCodeBoundToAnotherMachineIsRefused()
        {
            // The serial part that a key code for another machine brings.
            LicenseModel.LicMgrObj.BindingSerialNumber = "BCDEFGHJKL";
            LicenseModel.LicMgrObj.LicensingRandomValue = 3;
            Assert.Equal(LicensePack.AdvancedPack, LicenseModel.LicMgrObj.LicenseData._LicenseLevel);

            string errMsg;
            Assert.False(LicenseModel.ValidateMachineNumber("NCG-THIS-MACHINE", out errMsg));
            Assert.Equal(StringRes.MSG_LIC_CODE_INVALID, errMsg);
            Assert.Equal(LicensePack.BasicPack, LicenseModel.LicMgrObj.LicenseData._LicenseLevel);
        }

        [Fact]
        public void AFunctionIsEnabledOnlyWhileTheLicenceHoldsIt()
        {
            // The function list as the program defines it at start, the licence state from the demo.
            LicenseCategory.Instance.DefineFunctionLevel();
            LicenseModel.ResetLicensing();
            Assert.True(LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eExecuteAll));
            Assert.True(LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eSetRotMidPlane));

            // A refused key code drops the licence to the basic pack, which holds no category.
            LicenseModel.LicMgrObj.BindingSerialNumber = "BCDEFGHJKL";
            LicenseModel.LicMgrObj.LicensingRandomValue = 3;
            string errMsg;
            Assert.False(LicenseModel.ValidateMachineNumber("NCG-THIS-MACHINE", out errMsg));
            LicenseModel.ResetLicensing();
            Assert.True(LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eExecuteAll));
            Assert.False(LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eSetRotMidPlane));
            Assert.False(LicenseCategory.Instance.FunctionEnabled(eNCGFunctions.eAdvancedFormality));
        }

        [Fact]
        public void TamperedKeyCodeIsRefused()
        {
            string errMsg;
            // After the count digit comes the random letter, and the key-code alphabet has no I.
            Assert.False(LicenseModel.LoadEncryptedKeyCode("0IBCDEFGHJKLMNPQRSTWXYZABCDEFGHJ", out errMsg));
            Assert.Equal(StringRes.MSG_LIC_CODE_INVALID, errMsg);
            // Cut short, it holds no licence part at all.
            Assert.False(LicenseModel.LoadEncryptedKeyCode("0BCDEF", out errMsg));
        }

        [Fact]
        public void ClockSetBackSinceTheLastRunIsRefused()
        {
            DateTime installed = new DateTime(2026, 1, 5, 8, 30, 0);
            // The licence model writes its system file at the path it is given (created here first,
            // as the installer does).
            string path = Path.Combine(_folder, "ncsys.dll");
            File.WriteAllText(path, string.Empty);
            Assert.True(LicenseModel.WriteSystemFile(installed));

            string errMsg;
            DateTime memTime;
            Assert.True(LicenseModel.CheckSystemTime(installed, out errMsg, out memTime));

            // The last visit lies a day after the clock now shows.
            SetLastVisit(path, DateTime.UtcNow.AddDays(1));
            Assert.False(LicenseModel.CheckSystemTime(installed, out errMsg, out memTime));
            Assert.Equal(StringRes.WARN_LAST_LATER_THAN_SYSTEM, errMsg);
            Assert.Equal(LicensePack.BasicPack, LicenseModel.LicMgrObj.LicenseData._LicenseLevel);
        }

        private static void SetLastVisit(string path, DateTime lastVisit)
        {
            string key = typeof(LicenseModel).GUID.ToString().ToUpper();
            File.SetAttributes(path, FileAttributes.Normal);
            var xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(CipherCryptHelper.Decrypt(File.ReadAllText(path, Encoding.Unicode), key));
            XMLUtilities.ReplaceElementAttribute(xmlDoc, xmlDoc.DocumentElement, "LastVisit", "Date", lastVisit);
            File.WriteAllText(path, CipherCryptHelper.Encrypt(xmlDoc.InnerXml, key), Encoding.Unicode);
        }
    }
}
