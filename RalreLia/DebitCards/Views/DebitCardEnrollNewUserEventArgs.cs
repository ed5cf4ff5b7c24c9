/*
 * Event data carrying one accepted flag, set by the constructor or the write-only Accepted
 * property; the class has no getter for it.
 */
using System;

namespace RalreLia.DebitCards.Views
{
    public class DebitCardEnrollNewUserEventArgs : EventArgs
    {
        bool accepted;
        public bool Accepted
        {
            set
            {
                this.accepted = value;
            }
        }
        public DebitCardEnrollNewUserEventArgs(bool accepted)
        {
            this.accepted = accepted;
        }
    }
}
