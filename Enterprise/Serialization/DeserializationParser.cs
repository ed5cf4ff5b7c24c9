/*
 * Delegate that turns string data plus a format string into an object.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization
{
    public delegate object DeserializationParser(string data, string format);
}
