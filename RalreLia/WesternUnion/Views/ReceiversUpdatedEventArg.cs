/*
 * EventArgs subclass holding a Receivers value, which the write-only ReceiversUpdated setter
 * stores in its private field.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class ReceiversUpdatedEventArg : EventArgs
    {
        private Receivers receiversUpdatedValue;


        public ReceiversUpdatedEventArg(Receivers receiver)
        {
        }
        public Receivers ReceiversUpdated { set => receiversUpdatedValue = value; }
    }
}
