/*
 * Marks a class or method, at most once and not inherited, as a route connection condition. The
 * parameterless constructor sets IsSecure to true, and the other constructor takes the flag.
 */
namespace Foundation.Routing
{
    using System;

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = false, Inherited = false)]
    public class SecureConnectionAttribute : Attribute, IRouteEntryCondition
    {
        private bool _secure;

        public SecureConnectionAttribute() => _secure = true;

        public SecureConnectionAttribute(bool required) => _secure = required;

        public bool IsSecure
        {
            get => _secure;
            set => _secure = value;
        }
    }
}
