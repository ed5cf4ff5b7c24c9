/*
 * Wraps a single TaxDocumentAccount; the reference stays null until Account is set.
 */
namespace RalreLia.TaxDocuments.Models
{
    public class TaxDocumentData
    {
        #region Instance Members

        private TaxDocumentAccount account;
        #endregion

        #region Public Properties

        public TaxDocumentAccount Account
        {
            get { return account; }
            set { account = value; }
        }
        #endregion
    }
}
