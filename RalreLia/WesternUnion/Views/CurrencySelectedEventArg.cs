/*
 * EventArgs subclass holding a Currency value, which the write-only CurrencySelected setter stores
 * privately.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class CurrencySelectedEventArg : EventArgs
    {
        private Currency currencyValue;

        public CurrencySelectedEventArg(Currency currency)
        {
        }

        public Currency CurrencySelected { set => currencyValue = value; }
    }
}
