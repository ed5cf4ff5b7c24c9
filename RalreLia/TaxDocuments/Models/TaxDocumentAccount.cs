/*
 * Describes one account that tax documents can belong to, with an integer id, several text forms
 * of the account, a nickname, and selection and visibility flags. The class has no base type and
 * its setters only assign fields, so changing a value raises no change notification.
 */
using Newtonsoft.Json;
using RalreLia.Interfaces;

namespace RalreLia.TaxDocuments.Models
{
    public class TaxDocumentAccount
    {
        #region Instance Members

        private int id;
        private string account;
        private string accountNumber;
        private string fullNumber;
        private string nickname;
        private bool isSelected;
        private bool boxVisible;
        #endregion

        #region Public Properties

        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public string Account
        {
            get { return account; }
            set { account = value; }
        }
        public string AccountNumber
        {
            get { return accountNumber; }
            set { accountNumber = value; }
        }
        public string FullNumber
        {
            get { return fullNumber; }
            set { fullNumber = value; }
        }
        public string Nickname
        {
            get { return nickname; }
            set { nickname = value; }
        }
        public string DisplayAs { get; }
        /// <summary>
        /// IsSelected starts false and changes only when a caller sets it; nothing here clears the
        /// flag on other accounts.
        /// </summary>
        public bool IsSelected
        {
            get { return isSelected; }
            set { isSelected = value; }
        }
        public bool BoxVisible
        {
            get { return boxVisible; }
            set { boxVisible = value; }
        }
        #endregion
    }
}
