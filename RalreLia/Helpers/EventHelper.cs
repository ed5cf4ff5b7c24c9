/*
 * Removes, via reflection, every handler attached to an event on an object, found through a field
 * named after the event.
 */
using System;
using System.Linq;
using System.Reflection;

namespace RalreLia.Helpers
{
    public static class EventHelper
    {
        /// <summary>
        /// FlattenHierarchy with Static and NonPublic lets the field lookup also reach private,
        /// static and inherited members.
        /// </summary>
        private static BindingFlags AllBindings =>
            BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public |
            BindingFlags.Static | BindingFlags.FlattenHierarchy;

        /// <summary>
        /// For eventName "Tapped", this looks for a field named "TappedEventHandlers". With the
        /// default empty name, it looks for a field named "EventHandlers".
        /// </summary>
        public static void RemoveEventHandler(object obj, string eventName = "")
        {
            // make sure it has a handler
            var fi = obj.GetType().GetFields(AllBindings).FirstOrDefault(f => f.Name == eventName + "EventHandlers");
            // No matching field, or a field whose value is null or not a Delegate, returns without
            // changing anything.
            if (fi?.GetValue(obj) is not Delegate del)
                return;

            // clear the handlers
            var eventInfo = obj.GetType().GetEvent(eventName);
            // The invocation list is a snapshot array, so removing each handler while looping over
            // it is unaffected by the removals.
            var invoke = del.GetInvocationList();
            foreach (var @delegate in invoke)
                eventInfo.RemoveEventHandler(obj, @delegate);
        }
    }
}
