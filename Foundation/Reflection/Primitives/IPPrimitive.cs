using System;
using System.Net;
using System.Runtime.CompilerServices;
using static Foundation.Reflection.DynamicOperations;

namespace Foundation.Reflection.Primitives
{
    /// <summary>
    /// Responsible for casting IPv4 and IPv6 addresses (IpAddress, IpEndPoint)
    /// </summary>
    public partial class IPAddressPrimitive : PrimitiveCast
    {
        private static readonly Type _primitiveType;
        /// <summary>
        /// return the type this instance can cast to
        /// </summary>
        public override Type TypeInfo
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => typeof(IPAddress);
        }

        /// <summary>
        /// determines if this type can be parsed from a string value
        /// </summary>
        public override bool IsParsable
        {
            [MethodImpl(MethodImplOptions.AggressiveInlining)]
            get => true;
        }
    }
}
