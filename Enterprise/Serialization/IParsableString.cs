/*
 * Contract that turns the implementing object into a string for a given format.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization
{
    public interface IParsableString
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string ToParsableString(string format);
    }
}
