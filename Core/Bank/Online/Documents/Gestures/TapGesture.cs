/*
 * Adds a tap count to GestureBase. TapsRequired stays null until set and accepts any integer,
 * since the setter does no range check.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Gestures
{
    /// <seealso cref="Bank.Online.Documents.Gestures.GestureBase" />
    [DataRoot("tap")]
    public class TapGesture : GestureBase
    {
        private int? tapsRequired;
        
        [DataProperty("taps_required")]
        public int? TapsRequired
        {
            get { return tapsRequired; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { tapsRequired = value; }
        }
    }
}
