/*
 * Holds one tax form entry (its tax year, form type, form id and account) plus a per-item
 * visibility flag, as plain properties over private fields. The view model below keeps a
 * collection of these.
 */
using Newtonsoft.Json;
using RalreLia.Interfaces;

namespace RalreLia.TaxDocuments.Models
{
    public class TaxDocument
    {
        #region Instance Members

        private string taxYear;
        private string formType;
        private string formId;
        private string account;
        private bool boxVisible;
        #endregion

        #region Public Properties

        /// <summary>
        /// The tax year is kept as text and accepted without any check.
        /// </summary>
        public string TaxYear
        {
            get { return taxYear; }
            set { taxYear = value; }
        }
        public string FormType
        {
            get { return formType; }
            set { formType = value; }
        }
        public string FormId
        {
            get { return formId; }
            set { formId = value; }
        }
        public string Account
        {
            get { return account; }
            set { account = value; }
        }
        public string Key { get; }
        public bool BoxVisible
        {
            get { return boxVisible; }
            set { boxVisible = value; }
        }
        #endregion
    }
}
