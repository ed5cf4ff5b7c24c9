/*
 * Holds a customer's physical addresses in a string-keyed dictionary, serialized under the class's
 * data root name. Default and LastKnown have setters but no getters, and their attributes map them
 * to the "default" and "last_known" keys.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Core.Consumer.Contacts;
using Enterprise.Serialization;

namespace Core.Consumer.Profiles
{
    [DataRoot("addressess")]
    public class CustomerAddresses : Dictionary<String, IPhysicalAddress>
    {
        IPhysicalAddress defaultAddress;
        IPhysicalAddress lastKnownAddress;

        /// <summary>
        /// NoInlining keeps this constructor as its own call frame rather than merged into callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CustomerAddresses()
        {
        }

        [DataProperty("default")]
        public IPhysicalAddress Default
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }

        [DataProperty("last_known")]
        public IPhysicalAddress LastKnown
        {
            [MethodImpl(MethodImplOptions.NoInlining)] set { }
        }
    }
}
