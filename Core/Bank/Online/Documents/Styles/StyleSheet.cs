/*
 * Gathers style settings, each bound to a snake_case data key, alongside a static string-keyed
 * table of sheets. The simple settings are nullable, so a sheet can leave any of them unset rather
 * than forcing a value. The class holds data only; Id and Import are plain strings, and nothing
 * here resolves them against the global table or applies one sheet to another.
 */
using System.Collections.Generic;

using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("stylesheet")]
    public class StyleSheet
    {
        #region Public Class Properties

        /// <summary>
        /// Shared by all instances and threads; the private setter stops outside code replacing the
        /// dictionary, but callers can still add, remove or overwrite entries, and Dictionary
        /// itself is not synchronised.
        /// </summary>
        public static Dictionary<string, StyleSheet> Global { get; private set; }

        #endregion

        #region Public Instance Properties

        [DataProperty("id", DataSetType.Write, DataSetType.None)] public string Id { get; set; }
        [DataProperty("import", DataSetType.Write, DataSetType.None)] public string Import { get; set; }
        /// <summary>
        /// Nullable flags give three states, so null (not set) stays distinct from an explicit
        /// false.
        /// </summary>
        [DataProperty("enabled", DataSetType.Write, DataSetType.None)] public bool? IsEnabled { get; set; }
        [DataProperty("visible", DataSetType.Write, DataSetType.None)] public bool? IsVisible { get; set; }
        [DataProperty("size", DataSetType.Write, DataSetType.None)] public BoxSize Size { get; set; }
        [DataProperty("minimum_size", DataSetType.Write, DataSetType.None)] public BoxSize MinimumSize { get; set; }
        /// <summary>
        /// Opacity, like Scale, is stored as given with no range check.
        /// </summary>
        [DataProperty("opacity", DataSetType.Write, DataSetType.None)] public decimal? Opacity { get; set; }
        [DataProperty("background", DataSetType.Write, DataSetType.None)] public BackgroundStyles Background { get; set; }
        [DataProperty("border", DataSetType.Write, DataSetType.None)] public BorderStyles Border { get; set; }
        [DataProperty("text", DataSetType.Write, DataSetType.None)] public TextStyles Text { get; set; }
        [DataProperty("anchor", DataSetType.Write, DataSetType.None)] public Coordinates Anchor { get; set; }
        [DataProperty("rotation", DataSetType.Write, DataSetType.None)] public Coordinates Rotation { get; set; }
        [DataProperty("translation", DataSetType.Write, DataSetType.None)] public Coordinates Translation { get; set; }
        [DataProperty("scale", DataSetType.Write, DataSetType.None)] public decimal? Scale { get; set; }
        [DataProperty("padding", DataSetType.Write, DataSetType.None)] public EdgeOffset Padding { get; set; }
        [DataProperty("margin", DataSetType.Write, DataSetType.None)] public EdgeOffset Margin { get; set; }
        [DataProperty("horizontal", DataSetType.Write, DataSetType.None)] public LayoutOptions HorizontalOptions { get; set; }
        [DataProperty("vertical", DataSetType.Write, DataSetType.None)] public LayoutOptions VerticalOptions { get; set; }
        [DataProperty("clip_to_bounds", DataSetType.Write, DataSetType.None)] public bool? IsClippedToBounds { get; set; }

        #endregion
    }
}
