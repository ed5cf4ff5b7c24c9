using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
    // Attribute based route registration
    public partial class AttributeRouteRegistration
    {
        // Default Resolver
        private static AttributeRouteRegistration _default;

        // Cached Generic
        private static readonly Type _taskGeneric;

        // Sets the default handler for routing.
        public static AttributeRouteRegistration Default
        {
            get => _default;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _default = value;
        }

        // Registers a controller to IoC
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void RegisterRoutes(IRouteRegistration registration, Type type, RouteControllerScope packageScope = null, RouteControllerScope localScope = null)
        {
            RegisterAttributeRoutes(registration, type, packageScope, localScope);
        }
    }
}
