/*
 * Pairs a size kind with a decimal amount; either may be null, and nothing here checks that the
 * two agree.
 */
using System;

using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("size")]
    public class SizeDefinition
    {
        [DataProperty("type", DataSetType.Write, DataSetType.None)] public SizeType? Type { get; set; }
        [DataProperty("value", DataSetType.Write, DataSetType.None)] public decimal? Value { get; set; }
    }
}
