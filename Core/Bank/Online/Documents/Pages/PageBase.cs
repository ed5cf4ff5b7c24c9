/*
 * Abstract base for the page classes in this namespace, adding a formatted title and an icon
 * resource reference to DocumentComponent; each concrete page declares its own data root.
 */
using Enterprise.Serialization;

using Bank.Online.Documents.Styles;
using Bank.Online.Storage;

namespace Bank.Online.Documents.Pages
{
    public abstract class PageBase : DocumentComponent
    {
        #region Public Instance Properties

        [DataProperty("title", DataSetType.Write, DataSetType.None)] public FormattedString Title { get; set; }
        [DataProperty("icon", DataSetType.Write, DataSetType.None)] public ResourceReference Icon { get; set; }

        #endregion
    }
}
