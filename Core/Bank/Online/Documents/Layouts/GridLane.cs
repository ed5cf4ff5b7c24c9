/*
 * Pairs a size definition with an optional style sheet for one grid lane; both are class
 * references and stay null when not set.
 */
using Enterprise.Serialization;

using Bank.Online.Documents.Styles;

namespace Bank.Online.Documents.Layouts
{
    [DataRoot("grid_lane")]
    public class GridLane
    {
        #region Public Instance Properties

        [DataProperty("size", DataSetType.Write, DataSetType.None)] public SizeDefinition Size { get; set; }
        [DataProperty("styles", DataSetType.Write, DataSetType.None)] public StyleSheet Styles { get; set; }

        #endregion
    }
}
