using Garrolor.Software.NCGage.HelperLib;

namespace MvvmBase.Base
{
    /// <summary>
    /// Base of the view models: property change notification as NotifyPropertyChanged gives it,
    /// RaisePropertyChanged(() => Property) included.
    /// </summary>
    public abstract class NotifyPropertyObject : NotifyPropertyChanged
    {
    }

    /// <summary>
    /// The same base under the name the model classes use.
    /// </summary>
    public abstract class NotificationObject : NotifyPropertyObject
    {
    }
}
