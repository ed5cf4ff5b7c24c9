/*
 * EventArgs subclass holding a Country value, which the write-only CountrySelected setter stores
 * privately.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class CountrySelectedEventArg : EventArgs
    {
        private Country countryValue;

        public CountrySelectedEventArg(Country country)
        {
        }

        public Country CountrySelected { set => countryValue = value; }
    }
}
