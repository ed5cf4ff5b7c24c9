/*
 * Shows countries grouped by the upper-cased first letter of each name and filters them from a
 * search bar. GetItems and both handlers rebuild the grouped collection from the private countries
 * list. When that list is null, the handlers leave the groups unchanged and only take focus off
 * the search bar.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUCountrySelectionViewModel : BaseWesternUnionViewModel
    {
        /// <summary>
        /// The full, unfiltered source list. Every rebuild starts from it, so filtering is never
        /// cumulative.
        /// </summary>
        private ObservableCollection<Country> countries;
        ObservableCollection<Grouping<string, Country>> groupedCountries;

        private Country firstItem;

        public ObservableCollection<Grouping<string, Country>> GroupedCountries
        {
            get { return groupedCountries; }

            set
            {
                groupedCountries = value;
            }
        }

        public int NumberOfTransactions
        {
            // Throws NullReferenceException while countries is null.
            get { return countries.Count; }
        }

        public Country FirstItem
        {
            get { return firstItem; }

            set
            {
                firstItem = value;
            }
        }


        private void GetItems()
        {
            // Sorting first makes the letter groups appear in alphabetical order, since GroupBy
            // follows the order in which keys first appear. An empty Country_Name throws in
            // Substring.
            groupedCountries = new ObservableCollection<Grouping<string, Country>>(
                countries.OrderBy(c=>c.Country_Name).GroupBy(c => c.Country_Name.Substring(0, 1).ToUpper()).Select(
                g => new Grouping<string, Country>(g.Key, g)));
        }

        public void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            try
            {
                SearchBar searchBar = (SearchBar)sender;
                string searchText = searchBar.Text?.Trim();

                // Trimmed text that is empty or whitespace falls through to the second branch,
                // which restores the full grouped list.
                if (countries != null && searchText != null && searchText != "")
                {
                    // Filters without regard to case: "an" keeps "France" and "Japan", giving
                    // group "F" and then group "J".
                    groupedCountries =  new ObservableCollection<Grouping<string, Country>>(
                    countries.Where(data => data.Country_Name.ToLower().Contains(searchText.ToLower())).
                    OrderBy(c => c.Country_Name).GroupBy(c => c.Country_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, Country>(g.Key, g)));
                }
                else if (countries != null)
                {
                    groupedCountries = new ObservableCollection<Grouping<string, Country>>(
                    countries.OrderBy(c => c.Country_Name).GroupBy(c => c.Country_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, Country>(g.Key, g)));
                }

                // Focus is dropped after either branch, even when the list is null and nothing was
                // rebuilt.
                searchBar.Unfocus();
            }
            catch (Exception exepction)
            {
                throw;
            }
        }

        public void SearchBar_Unfocused(object sender, FocusEventArgs e)
        {
            // Gives the same result as the search button handler, so the groups match whichever
            // way the user finishes typing.
            try
            {
                SearchBar searchBar = (SearchBar)sender;
                string searchText = searchBar.Text?.Trim();

                if (countries != null && searchText != null && searchText != "")
                {
                    groupedCountries = new ObservableCollection<Grouping<string, Country>>(
                    countries.Where(data => data.Country_Name.ToLower().Contains(searchText.ToLower())).
                    OrderBy(c => c.Country_Name).GroupBy(c => c.Country_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, Country>(g.Key, g)));
                }
                else if (countries != null)
                {
                    groupedCountries = new ObservableCollection<Grouping<string, Country>>(
                    countries.OrderBy(c => c.Country_Name).GroupBy(c => c.Country_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, Country>(g.Key, g)));
                }

                searchBar.Unfocus();
            }
            catch
            {
                throw;
            }
        }
    }
}
