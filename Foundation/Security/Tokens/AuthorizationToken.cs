/*
 * Carries a token's type and value as a data object, filled through write-only properties mapped
 * to the keys "type" and "value".
 */
using System;
using System.Runtime.CompilerServices;
using Foundation.Serialization;
using Foundation.Serialization.Json;

namespace Foundation.Security.Tokens
{
    // Json implementation of DataObject
    [DataObject]
    public class AuthorizationToken : IAuthorizationToken
    {
        private string _type;
        private string _value;


        [DataProperty("type")]
        public string Type { [MethodImpl(MethodImplOptions.NoInlining)] set => _type = value; }
        [DataProperty("value")]
        public string Value { [MethodImpl(MethodImplOptions.NoInlining)] set => _value = value; }
        /// <summary>
        /// The setter accepts the expires_in value but assigns it to a discard, so no field holds
        /// it.
        /// </summary>
        [DataProperty("expires_in")]
        public long? ExpiresIn { [MethodImpl(MethodImplOptions.NoInlining)] set => _ = value; }

    }
}
