/*
 * Holds optional alignment and expansion settings read from a "layout_options" data root.
 */
using Xamarin.Forms;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("layout_options")]
    public class LayoutOptions
    {
        [DataProperty("alignment", DataSetType.Write, DataSetType.None)] public LayoutAlignment? Alignment { get; set; }
        /// <summary>
        /// Nullable so a missing flag stays distinct from false.
        /// </summary>
        [DataProperty("expands", DataSetType.Write, DataSetType.None)] public bool? Expands { get; set; }
    }
}
