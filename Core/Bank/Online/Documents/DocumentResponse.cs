/*
 * Carries a document reply on top of Ack: one root content component, further child components,
 * style sheets and resource catalogs. Every setter is protected internal, so code outside this
 * assembly can assign them only from a subclass; other callers can only read them.
 */
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Documents
{
    [DataRoot( "response" )]
    public class DocumentResponse
        : Ack
    {
        #region Fields

        /// <summary>
        /// Typed as the abstract DocumentComponent, so it holds whichever concrete component
        /// subclass the data produced.
        /// </summary>
        DocumentComponent content;
        DocumentCollection children;
        StyleSheetDictionary styles;
        ResourceCatalogDictionary resources;

        #endregion

        #region Properties

        [DataProperty("content", DataSetType.In)]
        public DocumentComponent Content
        {
            get { return content; }
            protected internal set { content = value; }
        }

        [DataProperty( "children", DataSetType.In )]
        public DocumentCollection Children
        {
            get { return children; }
            protected internal set { children = value; }
        }

        [DataProperty( "styles", DataSetType.In )]
        public StyleSheetDictionary Styles
        {
            get { return styles; }
            protected internal set { styles = value; }
        }

        [DataProperty( "resources", DataSetType.In )]
        public ResourceCatalogDictionary Resources
        {
            get { return resources; }
            protected internal set { resources = value; }
        }

        #endregion
    }
}
