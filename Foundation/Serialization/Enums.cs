// Stand-in: enums and small types the base namespaces use and nobody declares.
namespace Foundation.Serialization
{
    public enum DataPrimitiveType { None, Bool, Byte, SByte, Char, Int16, UInt16, Int32, UInt32, Int64, UInt64, Single, Double, Decimal, DateTime, TimeSpan, String, Enum, Object, Value, Dictionary }

    public enum EmitValue { Default, IfPresent, Never, Always }

    public enum DataAccessMode { Default, Value, All }
}

namespace Foundation.Security.Cryptography
{
    public enum PseudoRandomFunction { HMACSHA1, HMACSHA256, HMACSHA512 }
}

namespace Foundation
{
    public class ArgumentInvalidException : System.ArgumentException
    {
        public ArgumentInvalidException(string paramName) : base("The argument is not valid.", paramName) { }
    }
}

namespace Foundation.Reflection
{
    public static partial class DynamicOperations { }
}
