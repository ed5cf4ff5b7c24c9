/*
 * Holds an offset as a default value plus four per-side values, all nullable decimals, so each can
 * be left unset independently.
 */
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("edge_offset")]
    public class EdgeOffset
    {
        /// <summary>
        /// Nothing in this class merges Default with the side values or checks their sign.
        /// </summary>
        [DataProperty("default", DataSetType.Write, DataSetType.None)] public decimal? Default { get; set; }
        [DataProperty("left", DataSetType.Write, DataSetType.None)] public decimal? Left { get; set; }
        [DataProperty("right", DataSetType.Write, DataSetType.None)] public decimal? Right { get; set; }
        [DataProperty("top", DataSetType.Write, DataSetType.None)] public decimal? Top { get; set; }
        [DataProperty("bottom", DataSetType.Write, DataSetType.None)] public decimal? Bottom { get; set; }
    }
}
