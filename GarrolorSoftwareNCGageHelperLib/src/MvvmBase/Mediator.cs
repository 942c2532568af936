using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmBase
{
    /// <summary>
    /// How a colleague asked to be registered. Every option is delivered the same way.
    /// </summary>
    public enum Options
    {
        NONE,
        BOOLEAN,
    }

    /// <summary>
    /// Passes notifications between parts that do not know each other: colleagues register a
    /// callback under a key, and NotifyColleagues calls, on the notifying thread, every callback
    /// registered under that key with the argument.
    /// </summary>
    public class Mediator
    {
        private static readonly Mediator _instance = new Mediator();
        private readonly Dictionary<object, List<Action<object>>> _colleagues = new Dictionary<object, List<Action<object>>>();

        public static Mediator Instance
        {
            get { return _instance; }
        }

        public void Register(object key, Action<object> callback, Options option = Options.NONE)
        {
            lock (_colleagues)
            {
                List<Action<object>> callbacks;
                if (!_colleagues.TryGetValue(key, out callbacks))
                    _colleagues[key] = callbacks = new List<Action<object>>();
                callbacks.Add(callback);
            }
        }

        public bool IsRegistered(object key)
        {
            lock (_colleagues)
            {
                return _colleagues.ContainsKey(key);
            }
        }

        public void NotifyColleagues(object key, object args)
        {
            List<Action<object>> callbacks;
            lock (_colleagues)
            {
                if (!_colleagues.TryGetValue(key, out callbacks))
                    return;
                callbacks = callbacks.ToList();
            }

            foreach (var callback in callbacks)
                callback(args);
        }

        /// <summary>
        /// Removes every callback that calls a method of colleague.
        /// </summary>
        public void UnRegisterObject(object colleague)
        {
            lock (_colleagues)
            {
                foreach (var key in _colleagues.Keys.ToList())
                {
                    _colleagues[key].RemoveAll(p => p.Target == colleague);
                    if (_colleagues[key].Count == 0)
                        _colleagues.Remove(key);
                }
            }
        }

        /// <summary>
        /// Removes every registration.
        /// </summary>
        public void UnRegister()
        {
            lock (_colleagues)
            {
                _colleagues.Clear();
            }
        }
    }
}
