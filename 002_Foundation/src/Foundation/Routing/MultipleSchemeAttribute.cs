namespace Foundation.Routing
{
    using System;

    public abstract class MultipleSchemeAttribute : Attribute, IRouteEntryAttribute
    {
        private RouteEntryCollection _schemes;
        private string _uri;
        private int? _priority;
        private bool? _proxy;
        private bool _staticPriority;

        public MultipleSchemeAttribute(RouteEntryCollection schemes, string uri = null)
        {
            Schemes = schemes;
            Uri = uri;
        }

        public RouteEntryCollection Schemes
        {
            set => _schemes = value;
        }

        public string Uri
        {
            set => _uri = value;
        }

        public int Priority
        {
            set => _priority = value;
        }

        public bool IsProxy
        {
            set => _proxy = value;
        }

        public bool IsStaticPriority
        {
            set => _staticPriority = value;
        }
    }
}
