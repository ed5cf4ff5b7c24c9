/*
 * A route URI that also carries a verb string, serialized as route_behavior_uri with the verb
 * under the key verb. Only internal code can create one or set the verb.
 */
using Foundation.Serialization;
using ReflectionEx=System.Reflection;


namespace Foundation.Routing
{
    [DataObject("route_behavior_uri")]
    public partial class RouteBehaviorUri : RouteUriReadOnly, IRouteBehaviorUri, IRouteUri
    {
        private string _verb;
        #region Constructors
        internal RouteBehaviorUri()
        { }
        #endregion
        #region Properties
        [DataProperty("verb")]
        public string Verb { get => this._verb; protected internal set => this._verb = value; }
        #endregion
    }
}
