/*
 * EventArgs subclass holding a States value, which the write-only StateSelected setter stores
 * privately.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class StateSelectedEventArg : EventArgs
    {
        private States stateValue;

        public StateSelectedEventArg(States selectedState)
        {
        }

        public States StateSelected { set => stateValue = value; }
    }
}
