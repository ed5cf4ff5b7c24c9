using System;

namespace Enterprise.Serialization
{
    [Flags]
    public enum DataSetType
    {
        All = ~0,
        Inherit = 0,
        Content = 1,
        Header = 2,
        Verbose = 4
    }
}
