/*
 * Describes display text and inherits TextStyles. The text is given either as literal Text or as a
 * catalog and name pair, with an optional culture and a collection of styled spans. The class only
 * stores these values and does not choose between the literal and the catalog forms.
 */
using System;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;
using Xamarin.Forms;
using S = Bank.Online.Documents.Styles.Serialization;

namespace Bank.Online.Documents
{
	[DataRoot("string")]
	public class FormattedString : TextStyles
    {
        #region Fields

        String text;
        String resourceCatalog;
        String resourceName;
        String culture;
		TextSpanCollection spans;

        #endregion

        #region Properties

        [DataProperty("text", DataSetType.In)]
        public String Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Bound under the shorter data names 'catalog' and 'name' rather than the property names.
        /// </summary>
        [DataProperty( "catalog", DataSetType.In )]
        public String ResourceCatalog
        {
            get { return resourceCatalog; }
            set { resourceCatalog = value; }
        }

        [DataProperty( "name", DataSetType.In )]
        public String ResourceName
        {
            get { return resourceName; }
            set { resourceName = value; }
        }

        /// <summary>
        /// Kept as a raw string; nothing here parses it into a CultureInfo.
        /// </summary>
        [DataProperty( "culture", DataSetType.In )]
        public String Culture
        {
            get { return culture; }
            set { culture = value; }
        }

        [DataProperty( "spans", DataSetType.In )]
        public TextSpanCollection Spans
        {
            get { return spans; }
            set { spans = value; }
        }

        #endregion
    }
}
