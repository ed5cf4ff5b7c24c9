/*
 * Two string-encoding contracts: IJsonStringEncoder pairs Encode with a string-returning Decode,
 * while IJsonEncoder pairs Encode with Deserialize, which returns an object.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization
{
    public interface IJsonStringEncoder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string Encode(string value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        string Decode(string value);
    }

    public interface IJsonEncoder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        string Encode(string value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        object Deserialize(string value);
    }
}
