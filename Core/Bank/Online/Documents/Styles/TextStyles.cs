/*
 * Collects text appearance settings under a "text_styles" data root; each property maps to one key
 * with the same Write and None attribute settings.
 */
using Xamarin.Forms;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("text_styles")]
    public class TextStyles
    {
        /// <summary>
        /// Color is a non-nullable struct, unlike the bool and enum members below.
        /// </summary>
        [DataProperty("color", DataSetType.Write, DataSetType.None)] public Color TextColor { get; set; }
        /// <summary>
        /// Font and size are kept as raw strings and are not parsed here.
        /// </summary>
        [DataProperty("font", DataSetType.Write, DataSetType.None)] public string Font { get; set; }
        [DataProperty("size", DataSetType.Write, DataSetType.None)] public string Size { get; set; }
        [DataProperty("highlight", DataSetType.Write, DataSetType.None)] public Color HighlightColor { get; set; }
        [DataProperty("bold", DataSetType.Write, DataSetType.None)] public bool? Bold { get; set; }
        [DataProperty("italic", DataSetType.Write, DataSetType.None)] public bool? Italic { get; set; }
        /// <summary>
        /// Both alignments use TextAlignment; the "align" key holds the horizontal one.
        /// </summary>
        [DataProperty("align", DataSetType.Write, DataSetType.None)] public TextAlignment? HorizontalAlignment { get; set; }
        [DataProperty("vertical_align", DataSetType.Write, DataSetType.None)] public TextAlignment? VerticalAlignment { get; set; }
        [DataProperty("line_break", DataSetType.Write, DataSetType.None)] public LineBreakMode? LineBreak { get; set; }
    }
}
