/*
 * EventArgs subclass holding a ReceiverValidations value, which the write-only
 * SelectedReceiverValidation setter stores in its private field for the event's receivers.
 */
using System;

namespace RalreLia.WesternUnion.Views
{
    public class ReceiverValidationSelectedEventArg : EventArgs
    {
        private ReceiverValidations selectedReceiverValidationVaue;

        public ReceiverValidationSelectedEventArg(ReceiverValidations selectedReceiverValidation)
        {
        }

        public ReceiverValidations SelectedReceiverValidation { set => selectedReceiverValidationVaue = value; }
    }
}
