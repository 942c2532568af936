/*
 * Generic base that gives each weak event manager type a static AddListener/RemoveListener pair
 * and a lazily created per-type instance. WPF's WeakEventManager calls StartListening and
 * StopListening when a source gains its first listener or loses its last one, and those calls are
 * forwarded to the subclass's StartListeningTo and StopListeningTo.
 */
using System;
using System.Windows;

namespace Garrolor.Software.NCGage.HelperLib
{
    public abstract class WeakEventManagerBase<T> : WeakEventManager where T : WeakEventManagerBase<T>, new()
    {
        protected abstract void StartListeningTo(object source);
        protected abstract void StopListeningTo(object source);

        public static void AddListener(object source, System.Windows.IWeakEventListener listener)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (listener == null) throw new ArgumentNullException("handler");

            CurrentManager.ProtectedAddListener(source, listener);
        }

        public static void RemoveListener(object source, System.Windows.IWeakEventListener listener)
        {
            if (source == null) throw new ArgumentNullException("source");
            if (listener == null) throw new ArgumentNullException("handler");

            CurrentManager.ProtectedRemoveListener(source, listener);
        }

        /// <summary>
        /// Sealed so that subclasses implement only the abstract pair.
        /// </summary>
        protected sealed override void StartListening(object source)
        {
            StartListeningTo(source);
        }

        protected sealed override void StopListening(object source)
        {
            StopListeningTo(source);
        }

        /// <summary>
        /// Looks up the manager registered for typeof(T) and, on first use, creates one through the
        /// new() constraint and registers it, so later calls for the same T reach the same
        /// instance.
        /// </summary>
        protected static T CurrentManager
        {
            get
            {
                Type type = typeof(T);
                T mcurrentManger = GetCurrentManager(type) as T;
                if (mcurrentManger == null)
                {
                    mcurrentManger = new T();
                    SetCurrentManager(type, mcurrentManger);
                }
                return mcurrentManger;
            }
        }
    }
}
