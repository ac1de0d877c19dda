// Stands in for the Episerver CMS 11 host's service container: services come from [ServiceConfiguration],
// one instance each; other classes are built through their constructor.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace EPiServer.ServiceLocation
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class ServiceConfigurationAttribute : Attribute
    {
        /// <summary>
        /// Only ServiceType exists in this stub. Episerver's attribute also has a Lifecycle that is
        /// transient by default, whereas this stub keeps one cached instance of every registered
        /// implementation.
        /// </summary>
        public Type ServiceType { get; set; }
    }

    public class ServiceLocator
    {
        /// <summary>
        /// Current has no setter here, while Episerver lets a host replace the locator through
        /// ServiceLocator.SetLocator.
        /// </summary>
        public static ServiceLocator Current { get; } = new ServiceLocator();

        private readonly Dictionary<Type, List<Type>> _services = new Dictionary<Type, List<Type>>();
        private readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();
        private readonly Dictionary<Assembly, Type[]> _scanned = new Dictionary<Assembly, Type[]>();

        /// <summary>Every type of the loaded assemblies that build on this host.</summary>
        public IEnumerable<Type> Types
        {
            get
            {
                lock (_scanned)
                {
                    foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !_scanned.ContainsKey(a)))
                        Scan(assembly);
                    return _scanned.Values.SelectMany(t => t).ToList();
                }
            }
        }

        private void Scan(Assembly assembly)
        {
            var hosted = !assembly.IsDynamic && (assembly == GetType().Assembly || assembly.GetReferencedAssemblies().Any(n => n.Name == "EPiServer"));
            Type[] types;
            try { types = hosted ? assembly.GetTypes() : Type.EmptyTypes; }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            _scanned[assembly] = types;
            foreach (var type in types)
                foreach (var configuration in type.GetCustomAttributes<ServiceConfigurationAttribute>(false))
                {
                    var serviceType = configuration.ServiceType ?? type;
                    if (!_services.ContainsKey(serviceType)) _services[serviceType] = new List<Type>();
                    _services[serviceType].Add(type);
                }
        }

        public T GetInstance<T>() => (T)GetInstance(typeof(T));

        public object GetInstance(Type serviceType)
        {
            _ = Types;
            lock (_instances)
            {
                if (serviceType.IsGenericType && serviceType.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                {
                    var itemType = serviceType.GetGenericArguments()[0];
                    var items = Registered(itemType).Select(Single).ToArray();
                    var array = Array.CreateInstance(itemType, items.Length);
                    items.CopyTo(array, 0);
                    return array;
                }
                var implementations = Registered(serviceType);
                return implementations.Any() ? Single(implementations.Last()) : Create(serviceType);
            }
        }

        private List<Type> Registered(Type serviceType) =>
            _services.TryGetValue(serviceType, out var types) ? types : new List<Type>();

        private object Single(Type implementation)
        {
            if (!_instances.TryGetValue(implementation, out var instance))
                _instances[implementation] = instance = Create(implementation);
            return instance;
        }

        private object Create(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => GetInstance(p.ParameterType)).ToArray());
        }
    }
}
