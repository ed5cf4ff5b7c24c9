/*
 * Keeps a document's style sheets and resource catalogs together as two plain properties whose
 * setters store any given value, null included, without checks or copying.
 */
using Bank.Online.Documents.Styles;

namespace Bank.Online.Documents
{
    public partial class DocumentContext
    {
        #region Fields

        StyleSheetDictionary styles;
        ResourceCatalogDictionary resources;

        #endregion

        #region Properties

        public StyleSheetDictionary Styles
        {
            get { return styles; }
            set { styles = value; }
        }

        public ResourceCatalogDictionary Resources
        {
            get { return resources; }
            set { resources = value; }
        }

		#endregion
	}
}
