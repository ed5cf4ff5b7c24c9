/*
 * Event data holding one state flag that starts false, is overwritten by the constructor, and can
 * only be written afterwards.
 */
using System;

namespace RalreLia.DebitCards.Views
{
    public class DebitCardInternationalUnBlockEventArgs : EventArgs
    {
        bool state = false;
        public bool State
        {
            set
            {
                this.state = value;
            }
        }
        public DebitCardInternationalUnBlockEventArgs(bool state)
        {
            this.state = state;
        }
    }
}
