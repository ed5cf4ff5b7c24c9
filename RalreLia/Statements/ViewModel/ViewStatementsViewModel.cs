/*
 * Builds list models for e-statements and a view model that holds them in string-keyed groups.
 * EStatementModel derives a display Key from an EStatement's date string and copies its date, the
 * account number and its Guid as Id. ViewStatementsViewModel exposes the grouped collection and
 * counts the groups.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Bank.Online.Accounts;
using Bank.Online.Accounts.Statements;
using RalreLia.Alerts;
using RalreLia.Helpers;
using RalreLia.Services;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.Statements.ViewModel
{
    public class EStatementModel
    {
        string _dateString;
        DateTime _statementDate;
        int _account;
        string _id;
        bool _isEmpty;

        public string Key { get; private set; }
        public string DateString { set { _dateString = value; } }
        public DateTime StatementDate { set { _statementDate = value; } }
        public int Account { set { _account = value; } }
        public string Id { set { _id = value; } }
        public bool IsEmpty { set { _isEmpty = value; } }

        public EStatementModel() { }
        /// <summary>
        /// estatement must not be null. A non-blank StatementDateString must have at least eight
        /// characters, because indexes 4 through 7 are read; only those four characters are used.
        /// </summary>
        public EStatementModel(EStatement estatement, int account)
        {
            // For a date string ABCDEFGH the Key is E/F/GH; a null, empty or whitespace-only
            // string gives the Key empty instead.
            if (string.IsNullOrWhiteSpace(estatement.StatementDateString))
                Key = "empty";
            else
                this.Key = $"{estatement.StatementDateString[4]}/{estatement.StatementDateString[5]}/{estatement.StatementDateString[6]}{estatement.StatementDateString[7]}"; 
            this.StatementDate = estatement.StatementDate;
            this.Account = account;
            this.Id = estatement.Guid;
            // IsEmpty is true exactly when Key was set to empty above.
            this.IsEmpty = string.IsNullOrWhiteSpace(estatement.StatementDateString);
        }
    }

    public class ViewStatementsViewModel : INotifyPropertyChanged
    {
        readonly ObservableCollection<EStatementModel> _eStatements;
        ObservableCollection<Grouping<string, EStatementModel>> _groupedEStatements;
        INavigation _navigation;
        EStatementModel _firstItem;

        public ObservableCollection<Grouping<string, EStatementModel>> GroupedEStatements
        {
            get => _groupedEStatements;
            set
            {
                _groupedEStatements = value;
            }
        }

        protected INavigation _nav
        {
            set
            {
                _navigation = value;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {

        }

        /// <summary>
        /// Counts groups, not individual statements, and is 0 while GroupedEStatements is null.
        /// </summary>
        public int NumberOfTransactions => GroupedEStatements?.Count ?? 0;

        public EStatementModel FirstItem { set { _firstItem = value; } }

        public ViewStatementsViewModel(INavigation nav)
        {
        }
    }
}
