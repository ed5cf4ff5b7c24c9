/*
 * Maps string keys to physical addresses under the root name "addresses", and also holds a default
 * and a last-known address as separate properties.
 */
using System.Collections.Generic;
using Core.Consumer.Contacts;
using Enterprise.Serialization;

namespace Core.Consumer.Accounts.Components {

[DataRoot("addresses")]
public class RelatedAddresses : Dictionary<string, IPhysicalAddress>, IFinancialAccountComponent {

    /// <summary>
    /// The @ prefix allows the keyword default as a field name. This field lives apart from the
    /// dictionary entries, so setting it adds no key.
    /// </summary>
    private IPhysicalAddress @default;

    private IPhysicalAddress last_known;

    [DataProperty("default", DataSetType.Always, DataSetType.None)]
    public IPhysicalAddress Default {
        get { return @default; }
        set { @default = value; }
    }

    [DataProperty("last_known", DataSetType.Always, DataSetType.None)]
    public IPhysicalAddress LastKnown {
        get { return last_known; }
        set { last_known = value; }
    }
}
}
