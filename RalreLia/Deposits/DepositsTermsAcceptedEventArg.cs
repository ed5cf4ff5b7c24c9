/*
 * Event data with no members of its own, so handlers learn only that the event was raised.
 */
using System;
using Bank.Online;
using Bank.Online.Deposits;
using Enterprise.ServiceModel.Client;

namespace RalreLia.Deposits
{
    public class DepositsTermsAcceptedEventArg : EventArgs
    {
        public DepositsTermsAcceptedEventArg()
        {
        }
    }
}
