/*
 * Keeps an optional callback passed to its constructor and exposes a get-only IsLocked flag.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation
{
   public partial class LockRemovalManager
   {
      private Action _callback;
      private object _syncRoot;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public LockRemovalManager() { }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public LockRemovalManager(Action callback)
      {
         // The callback is stored as given; a null callback is accepted without a check.
         _callback = callback;
      }

      public Boolean IsLocked { [MethodImpl(MethodImplOptions.NoInlining)] get; }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private void Unlock(Guid id)
      {
      }
   }
}
