/*
 * Abstract attribute base that holds a scheme collection, an optional URI and routing flags for
 * one route entry. Derived attributes supply the schemes through the constructor.
 */
namespace Foundation.Routing
{
    using System;

    public abstract class MultipleSchemeAttribute : Attribute, IRouteEntryAttribute
    {
        private RouteEntryCollection _schemes;
        private string _uri;
        /// <summary>
        /// Priority and IsProxy use nullable backing fields, so a value that was never assigned
        /// reads as 0 or false.
        /// </summary>
        private int? _priority;
        private bool? _proxy;
        /// <summary>
        /// This is a plain bool, so it starts out false like the defaults above.
        /// </summary>
        private bool _staticPriority;

        /// <summary>
        /// When uri is omitted it stays null.
        /// </summary>
        public MultipleSchemeAttribute(RouteEntryCollection schemes, string uri = null)
        {
            Schemes = schemes;
            Uri = uri;
        }

        public RouteEntryCollection Schemes
        {
            get => _schemes;
            set => _schemes = value;
        }

        public string Uri
        {
            get => _uri;
            set => _uri = value;
        }

        public int Priority
        {
            get => _priority ?? 0;
            set => _priority = value;
        }

        public bool IsProxy
        {
            get => _proxy ?? false;
            set => _proxy = value;
        }

        public bool IsStaticPriority
        {
            get => _staticPriority;
            set => _staticPriority = value;
        }
    }
}
