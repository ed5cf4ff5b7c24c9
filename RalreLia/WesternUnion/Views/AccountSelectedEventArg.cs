/*
 * EventArgs subclass holding an Accounts value, which the write-only SelectedAccount setter stores
 * in its private field.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class AccountSelectedEventArg : EventArgs
    {
        private Accounts selectedAccountValue;

        public AccountSelectedEventArg(Accounts selectedAccount)
        {
        }

        public Accounts SelectedAccount { set => selectedAccountValue = value; }
    }
}
