using System;
using Xamarin.Forms;
namespace RalreLia.Services
{
    //The 'UI Lock' class manages Api synchronized access
    internal partial class ApiSyncContext
    {
        Guid? _current;
        bool _blocking;
        object _syncRoot = new object();

        //Reset the synccontext if the caller believes that noone else has
        internal void Reset()
        {
            lock (_syncRoot)
            {
                ResetInner();
            }
        }
        //Reset the inner state of the context and make sure we are using the proper dispatcher context.
        void ResetInner()
        {
            _current = null;
            _blocking = false;
            //Make sure this is on the main thread (.net threading)
            Device.InvokeOnMainThread(() =>
            {
            });
            GC.Collect();
        }
    }
}
