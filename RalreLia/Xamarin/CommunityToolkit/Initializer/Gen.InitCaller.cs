/*
 * Holds one empty instance method whose calls the JIT never inlines.
 */
using System.Runtime.CompilerServices;

namespace Xamarin.CommunityToolkit.Initializer
{
    internal sealed class XCTInitCaller
    {
        /// <summary>
        /// NoInlining keeps each call a real call despite the empty body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CallInit()
        {
        }
    }
}
