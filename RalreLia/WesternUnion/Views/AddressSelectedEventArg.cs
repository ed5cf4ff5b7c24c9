/*
 * EventArgs subclass holding an Addresses value, which the write-only SelectedAddress setter
 * stores in its private field.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class AddressSelectedEventArg : EventArgs
    {
        private Addresses selectedAddressValue;

        public AddressSelectedEventArg(Addresses selectedAddress)
        {
        }

        public Addresses SelectedAddress { set => selectedAddressValue = value; }
    }
}
