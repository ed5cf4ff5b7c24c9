/*
 * Holds currencies for selection in two forms: a private flat collection and a public observable
 * collection of Grouping<string, Currency>. It also holds a first item. Setters only assign their
 * fields.
 */
using System.Collections.ObjectModel;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUCurrencySelectionViewModel : BaseWesternUnionViewModel
    {
        private ObservableCollection<Currency> currencies;
        private ObservableCollection<Grouping<string, Currency>> groupedCurrencies;

        private Currency firstItem;

        public ObservableCollection<Grouping<string, Currency>> GroupedCurrencies
        {
            get { return groupedCurrencies; }

            set
            {
                groupedCurrencies = value;
            }
        }

        /// <summary>
        /// Counts the flat currencies field, not GroupedCurrencies, so the two can disagree. It
        /// throws NullReferenceException while that field is null.
        /// </summary>
        public int NumberOfTransactions
        {
            get { return currencies.Count; }
        }

        public Currency FirstItem
        {
            get { return firstItem; }

            set
            {
                firstItem = value;
            }
        }
    }
}
