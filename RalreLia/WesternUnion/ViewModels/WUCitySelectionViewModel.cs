/*
 * Turns a destination region response into City items and shows them grouped by initial letter.
 * LoadCities fills the backing list that NumberOfTransactions, GetItems and both search handlers
 * read. Each search handler rebuilds the grouped collection from that list, either filtered by the
 * search bar text or in full, and then takes focus off the search bar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUCitySelectionViewModel : BaseWesternUnionViewModel
    {
        /// <summary>
        /// The full, unfiltered list. Every grouping and every search starts again from it, so
        /// narrowing a search never loses cities.
        /// </summary>
        private ObservableCollection<City> cities;
        ObservableCollection<Grouping<string, City>> groupedCities;

        private City firstItem;

        public ObservableCollection<Grouping<string, City>> GroupedCities
        {
            get { return groupedCities; }

            set
            {
                groupedCities = value;
            }
        }

        public int NumberOfTransactions
        {
            // Throws NullReferenceException until LoadCities has set the list.
            get { return cities.Count; }
        }

        public City FirstItem
        {
            get { return firstItem; }

            set
            {
                firstItem = value;
            }
        }

        /// <summary>
        /// Builds a new list from response.Cities and regroups it. A second call replaces the
        /// earlier cities rather than adding to them.
        /// </summary>
        public void LoadCities(DestinationRegionResponse response)
        {

            var citiesResponse = from city in response.Cities select new City(city);

            cities = new ObservableCollection<City>();
            cities.AddRange(citiesResponse);

            GetItems();
        }

        private void GetItems()
        {
            // Sorting before grouping keeps the groups in letter order, because GroupBy keeps the
            // order in which keys first appear. For example, "Boston", "Austin" and "Albany" give
            // group "A" and then group "B". An empty City_Name throws in Substring.
            groupedCities = new ObservableCollection<Grouping<string, City>>(
                cities.OrderBy(c=>c.City_Name).GroupBy(c => c.City_Name.Substring(0, 1).ToUpper()).Select(
                g => new Grouping<string, City>(g.Key, g)));
        }

        public void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            try
            {
                SearchBar searchBar = (SearchBar)sender;
                string searchText = searchBar.Text?.Trim();

                // The text is trimmed first, so whitespace-only input counts as empty and brings
                // back the full list. With no list loaded, neither branch runs and the groups stay
                // as they were.
                if (cities != null && searchText != null && searchText != "")
                {
                    // Matches substrings without regard to case: "  bos " trims to "bos" and keeps
                    // "Boston" under "B".
                    groupedCities =  new ObservableCollection<Grouping<string, City>>(
                    cities.Where(data => data.City_Name.ToLower().Contains(searchText.ToLower())).
                    OrderBy(c => c.City_Name).GroupBy(c => c.City_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, City>(g.Key, g)));
                }
                else if (cities != null)
                {
                    groupedCities = new ObservableCollection<Grouping<string, City>>(
                    cities.OrderBy(c => c.City_Name).GroupBy(c => c.City_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, City>(g.Key, g)));
                }

                searchBar.Unfocus();
            }
            catch (Exception exepction)
            {
                throw;
            }
        }

        public void SearchBar_Unfocused(object sender, FocusEventArgs e)
        {
            // Uses the same filter as the search button handler, so leaving the field gives the
            // same groups as pressing search.
            try
            {
                SearchBar searchBar = (SearchBar)sender;
                string searchText = searchBar.Text?.Trim();

                if (cities != null && searchText != null && searchText != "")
                {
                    groupedCities = new ObservableCollection<Grouping<string, City>>(
                    cities.Where(data => data.City_Name.ToLower().Contains(searchText.ToLower())).
                    OrderBy(c => c.City_Name).GroupBy(c => c.City_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, City>(g.Key, g)));
                }
                else if (cities != null)
                {
                    groupedCities = new ObservableCollection<Grouping<string, City>>(
                    cities.OrderBy(c => c.City_Name).GroupBy(c => c.City_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, City>(g.Key, g)));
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
