/*
 * Weak event manager for PropertyChanged: when the base class starts or stops listening to a
 * source, DeliverEvent is attached to or detached from that source's PropertyChanged event, and
 * sources that are not INotifyPropertyChanged are ignored.
 */
using System.ComponentModel;
using System.Windows;
namespace Garrolor.Software.NCGage.HelperLib
{
    public sealed class NotifyPropertyChangedEventManager : WeakEventManagerBase<NotifyPropertyChangedEventManager>
    {
        protected sealed override void StartListeningTo(object source)
        {
            if (source is INotifyPropertyChanged)
                ((INotifyPropertyChanged)source).PropertyChanged += DeliverEvent;

        }

        protected sealed override void StopListeningTo(object source)
        {
            if (source is INotifyPropertyChanged)
                ((INotifyPropertyChanged)source).PropertyChanged -= DeliverEvent;
        }
    }
}
