/*
 * Holds the reflected description of one routed method: its identifier, hosts, proxy flag, target
 * method, return type map, entry conditions, parameters, attributes, dependencies and event hooks.
 * Finalize enters the instance's health monitor and then runs the OnFinalize event, if one is set.
 * RouteController.AddBehavior points the behavior's Controller at itself and calls Finalize with a
 * null context right after registration. So an OnFinalize handler can receive a null context on
 * that path.
 */
using Foundation.Discovery;
using Foundation.Diagnostics;
using Foundation.Packaging;
using Foundation.Reflection;
using Foundation.Routing.Events;
using Foundation.Serialization;
using System;
using System.Reflection;
using System.Threading.Tasks;


namespace Foundation.Routing
{
    public partial class RouteBehavior : IRouteBehavior, Foundation.Diagnostics.IHaveHealthMonitor
    {
        #region Fields
        private string _id;
        private string _name;
        private IRouteBehaviorUriCollection _hosts;
        private Nullable<bool> _isProxy;
        /// <summary>
        /// Created together with the instance and never replaced, so every Finalize call enters the
        /// same monitor object. RouteController.AddBehavior reads this behavior's Monitor.State
        /// through IHaveHealthMonitor to test for the Locked flag.
        /// </summary>
        private readonly HealthMonitor _monitor = new HealthMonitor();
        private IRouteController _controller;
        private MethodInfo _method;
        private ITypeMap _returnTypeMap;
        private IRouteEntryConditionCollection _entryConditions;
        private IRouteParameterCollection _parameters;
        private IRouteAttributes _attributes;
        private IDependencySource _dependencies;
        private IRouteEvents _events;
        #endregion
        #region Constructors
        protected internal RouteBehavior()
        { }
        #endregion
        #region Properties
        public virtual string Id { get; protected internal set; }
        public String Name { get; protected internal set; }
        public IRouteBehaviorUriCollection Hosts { get; protected internal set; }
        public Nullable<bool> IsProxy { get; protected internal set; }
        /// <summary>
        /// Unlike the other properties, this setter is public. RouteController.AddBehavior uses it
        /// to link the behavior back to the owning controller.
        /// </summary>
        public IRouteController Controller { get; set; }
        public MethodInfo Method { get; protected internal set; }
        public ITypeMap ReturnTypeMap { get; protected internal set; }
        public IRouteEntryConditionCollection EntryCondtions { get; protected internal set; }
        public IRouteParameterCollection Parameters { get; protected internal set; }
        public IRouteAttributes Attributes { get; protected internal set; }
        public IDependencySource Dependencies { get; protected internal set; }
        public IRouteEvents Events { get; protected internal set; }
        #endregion
        #region IRouteBehavior
        public void Finalize(IRouteProcessorContext context)
        {
            // The monitor is entered before the Events check, so it happens even when no events
            // are configured.
            this._monitor.Enter();

            if (this.Events != null)
            {
                var task = this.Events.OnFinalize(context);

                // A task that is still running goes to FromAsync. The begin delegate wraps it in a
                // TaskCompletedNotification, and the end delegate rethrows its outcome through
                // GetResult. The resulting task is not kept, so Finalize returns without waiting
                // for the handler to finish.
                if (!task.IsCompleted)
                {
                    Task.Factory.FromAsync(
                        (asyncCallback, asyncState) => new TaskCompletedNotification(task, asyncCallback, asyncState)
                        , (asyncResult) => (asyncResult as TaskCompletedNotification).Task.GetAwaiter().GetResult()
                        , this);
                }
                else
                {
                    // When the task has already completed, GetResult rethrows any fault or
                    // cancellation synchronously to the caller.
                    task.GetAwaiter().GetResult();
                }
            }
        }
        #endregion
    }
}
