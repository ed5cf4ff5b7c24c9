/*
 * Describes a controller type that groups route behaviors, together with its hosts, priority,
 * proxy flag, entry conditions, attributes, dependencies and events. AddBehavior puts each
 * behavior in a private list and links it back to this controller. It rejects a second behavior
 * with the same identifier unless the new behavior's monitor is Locked, then finalizes the
 * behavior at once with a null context. Finalize mirrors RouteBehavior.Finalize for the
 * controller's own events. It does not finalize the behaviors again.
 */
using Foundation.AppServer;
using Foundation.Discovery;
using Foundation.Diagnostics;
using Foundation.Packaging;
using Foundation.Reflection;
using Foundation.Routing.Events;
using Foundation.State;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Foundation.Routing
{
    public partial class RouteController : IRouteController, Foundation.Diagnostics.IHaveHealthMonitor
    {
        #region Fields
        private List<IRouteBehavior> _behaviors;
        private String _id;
        private String _name;
        private IRouteUriCollection _hosts;
        private Nullable<int> _priority;
        private Nullable<bool> _isProxy;
        private Type _controller;
        private IRouteEntryConditionCollection _entryConditions;
        private IRouteAttributes _attributes;
        private IDependencySource _dependencies;
        private IRouteEvents _events;
        private IRouteBehaviorCollection _behaviorCollection;
        private DependencyType _constructor;
        private readonly HealthMonitor _monitor = new HealthMonitor();
        #endregion
        #region Constructors
        internal RouteController()
        { }
        #endregion
        #region Properties

        public virtual string Id { get; protected internal set; }
        public String Name { get; protected internal set; }
        public IRouteUriCollection Hosts { get; protected internal set; }
        public Nullable<int> Priority { get; protected internal set; }
        public Nullable<bool> IsProxy { get; protected internal set; }
        public Type Controller { get; protected internal set; }
        public IRouteEntryConditionCollection EntryCondtions { get; protected internal set; }
        public IRouteAttributes Attributes { get; protected internal set; }
        public IDependencySource Dependencies { get; protected internal set; }
        public IRouteEvents Events { get; protected internal set; }
        public IRouteBehaviorCollection Behaviors { get; protected internal set; }


        protected internal DependencyType Constructor { get; set; }
        #endregion

        #region IRouteController

        protected internal void AddBehavior(IRouteBehavior behavior)
        {
            // The list is created on the first add, so a controller that has no behaviors holds
            // null here.
            if (this._behaviors == null)
            {
                this._behaviors = new List<IRouteBehavior>();
            }

            // The behavior is added before the duplicate check, so the lookup below always finds
            // at least itself. A throw below leaves it in the list.
            this._behaviors.Add(behavior);

            if (behavior.Controller != this)
            {
                behavior.Controller = this;
            }


            // The check is skipped for blank identifiers and for behaviors whose monitor State
            // includes Locked. The cast expects the behavior to implement IHaveHealthMonitor, as
            // RouteBehavior does.
            if (!String.IsNullOrWhiteSpace(behavior.Id) && ((behavior as IHaveHealthMonitor).Monitor.State & HealthState.Locked) != HealthState.Locked)
            {
                // string.Equals compares ordinally and case-sensitively, so "A" and "a" count as
                // different. FirstOrDefault returns the earliest match. If "a" was registered
                // before, that earlier instance is found, the references differ, and the add
                // throws.
                var existing = this._behaviors.Where(x => string.Equals(x.Id, behavior.Id)).FirstOrDefault();

                if (existing != null && !object.ReferenceEquals(existing, behavior))
                {
                    var message = "A route behavior with the same identifier has already been registered.";
                    throw new InvalidOperationException(message);
                }
            }


            // Reached only after the duplicate check passes, so a rejected behavior is never
            // finalized.
            behavior.Finalize(null);
        }

        public void Finalize(IRouteProcessorContext context)
        {
            // Entered even when Events is null, as in RouteBehavior.Finalize.
            this._monitor.Enter();

            if (this.Events != null)
            {
                var task = this.Events.OnFinalize(context);
                if (!task.IsCompleted)
                {
                    Task.Factory.FromAsync(
                        (asyncCallback, asyncState) => new TaskCompletedNotification(task, asyncCallback, asyncState)
                        , (asyncResult) => (asyncResult as TaskCompletedNotification).Task.GetAwaiter().GetResult()
                        , this);
                }
                else
                {
                    task.GetAwaiter().GetResult();
                }
            }
        }
        #endregion
    }
}
