/*
 * Read-only contract exposing a DataValue, a target name and a format string.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization
{
    public interface IDataKeyReference
    {
        DataValue Value { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string TargetName { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string Format { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
