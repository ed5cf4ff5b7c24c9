using System;
using System.Runtime.CompilerServices;
using Foundation;

namespace Foundation.Routing
{

    // Attribute for API
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method, AllowMultiple = true, Inherited = false)]
    public class ApiAttribute : Attribute, IRouteEntryAttribute
    {
        // Backing field
        private string _scheme;
        private string _verb;
        private string _uri;
        private int? _priority;
        private bool? _proxy;

        // Constructs a base API route attribute
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApiAttribute(string uri = null)
        {
            Uri = uri;
        }

        // Scheme of this entity
        public string Scheme
        {
            get => _scheme;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _scheme = value;
        }

        // Verb of this entity
        public string Verb
        {
            get => _verb;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _verb = value;
        }

        // Location of this entity
        public string Uri
        {
            get => _uri;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _uri = value;
        }

        // Priority of this entity
        public int Priority
        {
            get => _priority ?? 0;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _priority = value;
        }

        // Boolean, true if proxying should not prefix scheme or be parsed
        public bool IsProxy
        {
            get => _proxy ?? false;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _proxy = value;
        }
    }
}
