using System.Runtime.CompilerServices;

namespace Foundation
{
    /// <summary>
    /// Allows for the removal of a lock on a collection or value.
    /// </summary>
    public interface ILockRemovalToken
    {
        /// <summary>
        /// Indicates that the token may only be used once for releasing a lock.
        /// </summary>
        bool SingleUseOnly { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        /// <summary>
        /// Releases a lock from a collection or value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Release();
    }
}
