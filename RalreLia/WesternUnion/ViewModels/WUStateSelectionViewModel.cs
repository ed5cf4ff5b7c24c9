/*
 * Turns a destination region response into States items and presents them grouped by first letter,
 * with search filtering. LoadStates replaces the backing list and regroups it. Both search
 * handlers rebuild the grouped collection from that list, filtered by the trimmed search text or
 * in full, and then take focus off the search bar.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.Helpers;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUStateSelectionViewModel : BaseWesternUnionViewModel
    {
        /// <summary>
        /// The full, unfiltered list loaded by LoadStates. Searches rebuild from it, so clearing
        /// the search brings back every state.
        /// </summary>
        ObservableCollection<States> states;
        ObservableCollection<Grouping<string, States>> groupedStates;

        private States firstItem;

        public ObservableCollection<Grouping<string, States>> GroupedStates
        {
            get { return groupedStates; }

            set
            {
                groupedStates = value;
            }
        }

        public int NumberOfTransactions
        {
            // Throws NullReferenceException before LoadStates has run.
            get { return states.Count; }
        }


        public States FirstItem
        {
            get { return firstItem; }

            set
            {
                firstItem = value;
            }
        }

        /// <summary>
        /// Projects each entry of response.States into a States item in a new list. Calling it
        /// again discards the earlier states instead of merging them.
        /// </summary>
        public void LoadStates(DestinationRegionResponse response)
        {
            var statesResponse = from state in response.States select new States(state);

            states = new ObservableCollection<States>();
            states.AddRange(statesResponse);

            GetItems();
        }


        private void GetItems()
        {
            // Sorting by name and then grouping by the upper-cased first letter puts "Ohio" and
            // "Oregon" under "O" before "Texas" under "T". An empty State_Name throws in
            // Substring.
            groupedStates = new ObservableCollection<Grouping<string, States>>(
                states.OrderBy(c=>c.State_Name).GroupBy(c => c.State_Name.Substring(0, 1).ToUpper()).Select(
                g => new Grouping<string, States>(g.Key, g)));
        }

        public void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
            try
            {
                SearchBar searchBar = (SearchBar)sender;
                string searchText = searchBar.Text?.Trim();

                // Whitespace-only text trims to empty and shows the full list. A null list skips
                // both branches and leaves the groups unchanged.
                if (states != null && searchText != null && searchText != "")
                {
                    // Matches substrings without regard to case: "new" keeps "New York" and "New
                    // Jersey" under "N".
                    groupedStates =  new ObservableCollection<Grouping<string, States>>(
                    states.Where(data => data.State_Name.ToLower().Contains(searchText.ToLower())).
                    OrderBy(c => c.State_Name).GroupBy(c => c.State_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, States>(g.Key, g)));
                }
                else if (states != null)
                {
                    groupedStates = new ObservableCollection<Grouping<string, States>>(
                    states.OrderBy(c => c.State_Name).GroupBy(c => c.State_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, States>(g.Key, g)));
                }

                // Runs after either branch, so focus leaves the search bar even when nothing was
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
            try
            {
                // Repeats the search button logic exactly, so leaving the field and pressing
                // search give the same grouped result.
                SearchBar searchBar = (SearchBar)sender;
                string searchText = searchBar.Text?.Trim();

                if (states != null && searchText != null && searchText != "")
                {
                    groupedStates = new ObservableCollection<Grouping<string, States>>(
                    states.Where(data => data.State_Name.ToLower().Contains(searchText.ToLower())).
                    OrderBy(c => c.State_Name).GroupBy(c => c.State_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, States>(g.Key, g)));
                }
                else if (states != null)
                {
                    groupedStates = new ObservableCollection<Grouping<string, States>>(
                    states.OrderBy(c => c.State_Name).GroupBy(c => c.State_Name.Substring(0, 1).ToUpper()).Select(
                    g => new Grouping<string, States>(g.Key, g)));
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
