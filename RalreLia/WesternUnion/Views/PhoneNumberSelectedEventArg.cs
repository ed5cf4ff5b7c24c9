/*
 * EventArgs subclass holding a PhoneNumbers value, which the write-only SelectedPhoneNumber setter
 * stores in its private field.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class PhoneNumberSelectedEventArg : EventArgs
    {
        private PhoneNumbers selectedPhoneNumberValue;

        public PhoneNumberSelectedEventArg(PhoneNumbers selectedPhoneNumber)
        {
        }

        public PhoneNumbers SelectedPhoneNumber { set => selectedPhoneNumberValue = value; }
    }
}
