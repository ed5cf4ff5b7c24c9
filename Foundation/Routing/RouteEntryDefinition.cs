/*
 * Mutable IRouteEntryDefinition that stores a route entry's scheme, verb, URI, priority and proxy
 * flag in plain backing fields, with no validation.
 */
using Foundation.AppServer;
using Foundation.Discovery;
using Foundation.Serialization;
using System;

namespace Foundation.Routing
{
    public class RouteEntryDefinition : IRouteEntryDefinition
    {
        private string _scheme;
        private string _verb;
        private string _uri;
        /// <summary>
        /// Nullable, so an entry can leave priority unset instead of defaulting to zero.
        /// </summary>
        private Nullable<int> _priority;
        /// <summary>
        /// Null means no proxy flag was given, which is not the same as false.
        /// </summary>
        private Nullable<bool> _isProxy;
        #region Properties
        public string Scheme { get => this._scheme; set => this._scheme = value; }
        public string Verb { get => this._verb; set => this._verb = value; }
        public string Uri { get => this._uri; set => this._uri = value; }
        public Nullable<int> Priority { get => this._priority; set => this._priority = value; }
        public Nullable<bool> IsProxy { get => this._isProxy; set => this._isProxy = value; }
        #endregion
    }
}
