/*
 * EventArgs subclass holding a City value, which the write-only CitySelected setter stores
 * privately.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class CitySelectedEventArg : EventArgs
    {
        private City cityValue;

        public CitySelectedEventArg(City city)
        {
        }

        public City CitySelected { set => cityValue = value; }
    }
}
