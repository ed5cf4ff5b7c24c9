/*
 * Turns a collection of country dialing codes into data for a grouped picker list. The constructor
 * wraps every entry in a DialingCountry and keeps that flat list for counting. It then sorts the
 * entries by LongName and groups them by its first character into CountryDialingCodeList, whose
 * setter raises change notification through SetProperty. CountryCodeSelectedEventArg carries one
 * chosen DialingCountry to event handlers, and DialingCountry adds only a write-only Key to the
 * base dialing code.
 */
using Core.Contacts.vNext;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using RalreLia.Authentication.MultifactorAuthenticationPrism;
using RalreLia.Helpers;
using Xamarin.Forms;

namespace RalreLia.Authentication.ContactInformation
{
    public class CountryCodeSelectedEventArg : EventArgs
    {
        DialingCountry _selectedCountryCode;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CountryCodeSelectedEventArg(DialingCountry selectedCountryCode)
        {
            _selectedCountryCode = selectedCountryCode;
        }

        public DialingCountry SelectedCountryCode
        {
            get { return _selectedCountryCode; }
            set { _selectedCountryCode = value; }
        }
    }

    public class DialingCountry : CountryDialingCode
    {
        string _key;
        public string Key
        {
            set { _key = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialingCountry(ICountryDialingCode _CountryDialingCode) : base(_CountryDialingCode) { }
    }

    public partial class CountryDialingCodeSelectionViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        ObservableCollection<DialingCountry> countryDialingCodeList;

        ObservableCollection<Grouping<string, DialingCountry>> _CountryDialingCodeList;
        public ObservableCollection<Grouping<string, DialingCountry>> CountryDialingCodeList
        {
            get { return _CountryDialingCodeList; }
            set { SetProperty(ref _CountryDialingCodeList, value); }
        }

        /// <summary>
        /// Counts the flat list, not the groups: three countries under two letters give 3.
        /// </summary>
        public int NumberOfTransactions
        {
            get { return countryDialingCodeList.Count; }
        }

        CountryDialingCode _firstItem;
        public CountryDialingCode FirstItem
        {
            set { SetProperty(ref _firstItem, value);}
        }

        CountryDialingCode _selectedCountryDialingCode;
        public CountryDialingCode SelectedCountryDialingCode
        {
            set { SetProperty(ref _selectedCountryDialingCode, value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CountryDialingCodeSelectionViewModel(ICountryDialingCodeCollection _CountryDialingCodes)
        {
            // With a null or empty source nothing is built, so both lists stay null and no
            // notification is raised.
            if (_CountryDialingCodes != null && _CountryDialingCodes.Any())
            {
                // SetProperty is used even on the private list so listeners still get a change for
                // it, and each source entry gets its own DialingCountry wrapper.
                SetProperty(ref countryDialingCodeList, new ObservableCollection<DialingCountry>(_CountryDialingCodes.Select(code => new DialingCountry(code))));
                // Sorting first puts each group's members in alphabetical order, and the groups
                // appear in letter order because grouping keeps first-seen order. For example,
                // Brazil, Austria, Belgium become A [Austria] and then B [Belgium, Brazil]. Each
                // LongName must be non-empty, since its first character is read.
                var grouped = from country in countryDialingCodeList.OrderBy(country => country.LongName)
                              group country by country.LongName[0].ToString() into countryGroup
                              select new Grouping<string, DialingCountry>(countryGroup.Key, countryGroup);
                // Assigning through the property notifies the bound view once, with all groups in
                // place.
                CountryDialingCodeList = new ObservableCollection<Grouping<string, DialingCountry>>(grouped);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetItems()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SearchBar_SearchButtonPressed(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SearchBar_Unfocused(object sender, FocusEventArgs e)
        {
        }
    }
}
