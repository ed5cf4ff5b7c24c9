/*
 * Attaches callbacks to API message objects so that payment profile and payee search responses
 * update the shared session object. GetConsumer turns on future pay availability when the profile
 * allows it. GetBillPaymentPayeeData passes the first payee group's collection to CheckForPayees,
 * which stores it as the session's payee list. The response objects are captured by the lambdas
 * and read only when OnSuccess runs.
 */
using Bank.Online.Accounts;
using Bank.Online.Common;
using Bank.Online.Payments;
using Bank.Online.Sessions;
using Bank.Online.Task;
using Bank.Online.Utility.Mobile;
using System.Linq;
using RalreLia.BillPay;
using RalreLia.Common;
using RalreLia.CustomRenderers;
using RalreLia.Pages;
using RalreLia.Services;
using RalreLia.ViewModels;
using Xamarin.Forms;
using System;
using Prism.Navigation;
using System.Runtime.CompilerServices;
using RalreLia.Card;
using RalreLia.Fingerprint;

namespace RalreLia.Transactions.Headers
{
    public class DDAHeader
    {
        static BillPayClient billPayclient;
        static int bankAccount;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static async void GetConsumer(Api<PaymentProfileResponse> message, PaymentProfileResponse response)
        {
            message.OnError = () =>
            {
            };
            message.OnSuccess = async () =>
            {
                // Only ever sets the flag to true, so a response with future pay disabled leaves
                // any earlier value in place.
                if (response.isFutureEnabled)
                {
                    BankDependencies.AccessSessionToken.IPObject.IsFuturePayAvailable = true;
                }
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetBillPaymentPayeeData(Api<PayeeSearchResponse> message, PayeeSearchResponse response)
        {
            message.OnError = () =>
            {
            };
            message.OnSuccess = () =>
            {
                // Exceptions raised while reading the response stay inside this callback and are
                // not passed on.
                try
                {
                    // Only the first entry of response.Payees is examined, and its inner Payees
                    // collection is what gets stored.
                    if (response.Payees != null && response.Payees.FirstOrDefault().Payees != null)
                    {
                        CheckForPayees(response.Payees.FirstOrDefault().Payees);
                    }
                }
                catch (Exception ex)
                {

                }
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static async void CheckForPayees(PayeeCollection payees)
        {
            // A null collection keeps the existing session payee list.
            if (payees != null)
            {
                BankDependencies.AccessSessionToken.IPObject.PayeesList = payees;
            }            
        }
    }
}
