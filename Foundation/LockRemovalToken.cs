/*
 * Implements a lock-removal token whose SingleUseOnly flag is backed by a private field, readable
 * by anyone but changeable only from inside the class.
 */
using System;
using System.Runtime.CompilerServices;

namespace Foundation
{
   public class LockRemovalToken : ILockRemovalToken
   {
      bool _singleUse;

      [MethodImpl(MethodImplOptions.NoInlining)]
      public LockRemovalToken(Action<Guid> releaseWith, Guid key, bool singleUse)
      {
      }

      public bool SingleUseOnly
      {
         get => _singleUse;
         [MethodImpl(MethodImplOptions.NoInlining)]
         private set => _singleUse = value;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public void Release()
      {
      }
   }
}
