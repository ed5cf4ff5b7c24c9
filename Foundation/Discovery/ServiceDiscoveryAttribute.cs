/*
 * Attribute that carries a name, an optional version and an optional default type for a class or
 * interface, applied at most once per target. Every constructor argument is optional, and the
 * properties can also be set in attribute syntax.
 */
using System;
using System.Linq;

namespace Foundation.Discovery
{
    [AttributeUsage((AttributeTargets.Class | AttributeTargets.Interface), AllowMultiple = false)]
    public class ServiceDiscoveryAttribute : Attribute
    {
        private string _name;
        private string _version;
        private Type _defaultType;

        public ServiceDiscoveryAttribute()
        {

        }
        public ServiceDiscoveryAttribute(string name)
        {
            _name = name;
        }
        public ServiceDiscoveryAttribute(string name, string version)
        {
            _name = name;
            _version = version;
        }

        public string Name
        {
            get => _name;
            set => _name = value;
        }
        public string Version
        {
            get => _version;
            set => _version = value;
        }
        public Type DefaultType
        {
            get => _defaultType;
            set
            {
                // The setter accepts only types that implement IServiceEndpoint, and throws
                // NotSupportedException for any other type. A null value throws
                // NullReferenceException from GetInterfaces before that check runs.
                if (!value.GetInterfaces().Contains(typeof(IServiceEndpoint))) throw new NotSupportedException("Object is not a service endpoint.");
                _defaultType = value;
            }
        }
    }
}
