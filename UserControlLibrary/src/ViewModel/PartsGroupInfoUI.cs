using MvvmBase.Base;

namespace UserControlLibrary
{
    /// <summary>
    /// One button of a screen's button list: its caption (also the key the click hands back), its
    /// image as a pack URI, whether it can be pressed and its licence state.
    /// </summary>
    public class PartsGroupInfoUI : NotifyPropertyObject
    {
        private string _partName;
        public string PartName
        {
            get { return _partName; }
            set
            {
                _partName = value;
                RaisePropertyChanged(() => PartName);
            }
        }

        private string _partImage;
        public string PartImage
        {
            get { return _partImage; }
            set
            {
                _partImage = value;
                RaisePropertyChanged(() => PartImage);
            }
        }

        private bool _buttonEnable;
        public bool ButtonEnable
        {
            get { return _buttonEnable; }
            set
            {
                _buttonEnable = value;
                RaisePropertyChanged(() => ButtonEnable);
            }
        }

        private BtnState _licenseFlag = BtnState.Enabled;
        public BtnState LicenseFlag
        {
            get { return _licenseFlag; }
            set
            {
                _licenseFlag = value;
                RaisePropertyChanged(() => LicenseFlag);
            }
        }
    }
}
