using System;
using System.Collections.Generic;

namespace MvvmBase.Ioc
{
    /// <summary>
    /// Holds one instance of each registered type, for the view models and the views that look
    /// each other up. An instance is made by its factory, or by its class's parameterless
    /// constructor, at the first GetInstance; later calls give the same one.
    /// </summary>
    public class SimpleIoc
    {
        private static readonly SimpleIoc _default = new SimpleIoc();
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

        public static SimpleIoc Default
        {
            get { return _default; }
        }

        /// <summary>
        /// A new registration of a type replaces the one before, and its instance.
        /// </summary>
        public void Register<TClass>(Func<TClass> factory) where TClass : class
        {
            Register(typeof(TClass), () => factory());
        }

        public void Register<TInterface, TClass>() where TClass : class, TInterface, new()
        {
            Register(typeof(TInterface), () => new TClass());
        }

        public bool IsRegistered<TClass>()
        {
            lock (_factories)
            {
                return _factories.ContainsKey(typeof(TClass));
            }
        }

        /// <summary>
        /// Gives null (the type's default) for a type that is not registered.
        /// </summary>
        public TClass GetInstance<TClass>()
        {
            lock (_factories)
            {
                object instance;
                if (!_instances.TryGetValue(typeof(TClass), out instance))
                {
                    Func<object> factory;
                    if (!_factories.TryGetValue(typeof(TClass), out factory))
                        return default(TClass);
                    _instances[typeof(TClass)] = instance = factory();
                }
                return (TClass)instance;
            }
        }

        public void Unregister<TClass>()
        {
            lock (_factories)
            {
                _factories.Remove(typeof(TClass));
                _instances.Remove(typeof(TClass));
            }
        }

        private void Register(Type type, Func<object> factory)
        {
            lock (_factories)
            {
                _factories[type] = factory;
                _instances.Remove(type);
            }
        }
    }
}
