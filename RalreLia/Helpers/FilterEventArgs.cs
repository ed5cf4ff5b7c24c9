/*
 * Event arguments that carry a filter string, set through a setter-only property.
 */
using Bank.Online.Accounts;
using Enterprise.Portable.Contracts.DataContracts;
using System;

namespace RalreLia.Helpers
{
    public class FilterEventArgs : EventArgs
    {
        private string _Filter;
        public string Filter
        {
            set { _Filter = value; }
        }
    }
}
