/*
 * Handles the replies of a credit-score enrollment client: an SSN validation result and a returned
 * credit score. Each reply is stored on the shared BaseApp.Current.MainActivity object. The user
 * sees a popup where the code shows one, and the outcome goes to subscribers through the Signaled
 * event as a CreditScoreEnrollmentSignal. A successful SSN validation starts ConfirmIdentity, and
 * a successful score starts SetAccessToken, each on a background task. A failure counter kept on
 * MainActivity picks between a retry-style message and a connection-terminated message.
 */
using System;
using RalreLia.Services;
using System.Threading.Tasks;
using Bank.Security;
using Bank.Vendors.CSID.Enrollment;
using Xamarin.Forms;
using Bank.Vendors.CSID.Score;
using RalreLia.Controls;
using Core.Enterprise;
using RalreLia.Views;

namespace RalreLia.CreditScore
{
    /// <summary>
    /// Carries one CreditScoreEnrollmentSignal to Signaled subscribers, set at construction and
    /// replaceable through Signal.
    /// </summary>
    public class CreditScoreEnrollmentEventArgs : EventArgs
    {
        private CreditScoreEnrollmentSignal Enrollment;
        public CreditScoreEnrollmentSignal Signal { get { return Enrollment; } set { Enrollment = value; } }
        public CreditScoreEnrollmentEventArgs(CreditScoreEnrollmentSignal signal)
        {
            Enrollment = signal;
        }
    }

    public partial class CreditScoreEnrollmentProcessor
    {
        private INavigation nav;

        /// <summary>
        /// Keeps the nonce from a successful SSN validation so it is available after ValidateSSN
        /// returns.
        /// </summary>
        private string SSNEnrollNonce;

        public event CreditScoreEnrollmentDelegate Signaled;

        /// <summary>
        /// Copying the delegate to a local means a subscriber removed between the read and the call
        /// cannot cause a null invocation. With no subscribers, nothing happens.
        /// </summary>
        protected virtual void OnSignaled(CreditScoreEnrollmentEventArgs e)
        {
            CreditScoreEnrollmentDelegate signaled = Signaled;
            signaled?.Invoke(this, e);
        }

        CreditScoreClient creditScoreClient;
        /// <summary>
        /// The page is handed only to the CreditScoreClient this processor owns.
        /// </summary>
        public CreditScoreEnrollmentProcessor(ContentPage _parent)
        {
            creditScoreClient = new CreditScoreClient(_parent);
        }

        internal void ValidateSSN(Api<CreditScoreEnrollmentResponse> message, CreditScoreEnrollmentResponse response)
        {
            if (response.Success)
            {
                SSNEnrollNonce = response.Nonce;
                BaseApp.Current.MainActivity.CSISEnrollResponse = response;
                // The task is not awaited, so ValidateSSN returns before identity confirmation
                // finishes, and its exceptions do not reach this method.
                Task.Run(async () => await ConfirmIdentity(response));
            }
            else
            {
                BaseApp.Current.MainActivity.CSISEnrollResponse = response;
                CreditScoreEnrollmentSignal signal = CreditScoreEnrollmentSignal.IdentityNotVerified;

                // With no status object, IdentityNotVerified is raised at once, with no popup and
                // no change to the failure count.
                if (response.EnrollmentStatus == null)
                {
                    OnSignaled(new CreditScoreEnrollmentEventArgs(signal));
                }
                else
                {
                    BaseApp.Current.MainActivity.CSIDControlQuestionsFailed = true;

                    // Only these two status codes lead to popups. Any other code raises
                    // IdentityNotVerified directly in the else branch.
                    if ((response.EnrollmentStatus.EnrollmentStatusCode == (int)CreditScoreEnrollmentStatusCodes.FailureTooManyTimes) 
                        || (response.EnrollmentStatus.EnrollmentStatusCode == (int)CreditScoreEnrollmentStatusCodes.Failure))
                    {
                        if (response.EnrollmentStatus.EnrollmentStatusCode == (int)CreditScoreEnrollmentStatusCodes.Failure)
                        {
                            // Each Failure adds one to the count. From 0 or 1, the count becomes 1
                            // or 2 and the cannot-authenticate popup shows. From 2 it becomes 3,
                            // which skips that popup and reaches the terminated message below. A
                            // count of 4 or more shows cannot-authenticate again, because the test
                            // is only != 3.
                            BaseApp.Current.MainActivity.CSIDFailCount = BaseApp.Current.MainActivity.CSIDFailCount + 1;
                            if (BaseApp.Current.MainActivity.CSIDFailCount != 3)
                            {
                                var message1 = PopUpMessage.FromResources("CreditScore_CannotAutenticate_Title", "CreditScore_CannotAutenticate_Message", PopUpMessageAction.OkCancel);
                                // The signal is raised only when the popup callback runs, whatever
                                // the user chose.
                                OnScreenMessage.ShowMessage(message1, delegate (bool x)
                                {
                                    CreditScoreEnrollmentEventArgs e = new CreditScoreEnrollmentEventArgs(signal);
                                    OnSignaled(e);
                                });
                            }
                        }
                        
                        // This is reached either directly for FailureTooManyTimes or when a
                        // Failure has just brought the count to exactly 3. Each path shows one
                        // popup and raises one signal.
                        if (response.EnrollmentStatus.EnrollmentStatusCode == (int)CreditScoreEnrollmentStatusCodes.FailureTooManyTimes || BaseApp.Current.MainActivity.CSIDFailCount == 3)
                        {
                            var message2 = PopUpMessage.FromResources("CreditScore_ConnectionTerminated_Title", "CreditScore_ConnectionTerminated_Message", PopUpMessageAction.OkCancel);
                            OnScreenMessage.ShowMessage(message2, delegate (bool x)
                            {
                                CreditScoreEnrollmentEventArgs e = new CreditScoreEnrollmentEventArgs(signal);
                                OnSignaled(e);
                            });
                        }
                    }
                    else
                    {
                        CreditScoreEnrollmentEventArgs e = new CreditScoreEnrollmentEventArgs(signal);
                        OnSignaled(e);
                    }
                }                
            }
        }

        internal void CreditScoreReturned(Api<CreditScoreResponse> message, CreditScoreResponse response)
        {
            // A success flag with null score data is treated as pending, the same as a failure.
            if (response.Success && response.CreditScoreData != null)
            {
                //store in local; if these properties exist, then yes, they are accepted, verified...
                BaseApp.Current.MainActivity.UserSSN = response.UserSSN;
                BaseApp.Current.MainActivity.CreditScoreData = response.CreditScoreData;
                Task.Run(async () => await SetAccessToken(response));
                // This popup has no callback, so CreditScoreEligible is raised straight away
                // without waiting for the user.
                var message1 = PopUpMessage.FromResources("CreditScore_Enrolled_Success_Body_1", "CreditScore_Enrolled_Success_Body_2", "CreditScore_Enrolled_Success_Body_3", PopUpMessageAction.OkCancel);
                OnScreenMessage.ShowMessage(message1);
                CreditScoreEnrollmentSignal signal = CreditScoreEnrollmentSignal.CreditScoreEligible;
                CreditScoreEnrollmentEventArgs e = new CreditScoreEnrollmentEventArgs(signal);
                OnSignaled(e);
            }
            else
            {
                // The pending flag on MainActivity records that enrollment awaits review. The
                // signal follows at once, without waiting on the status popup.
                BaseApp.Current.MainActivity.EnrollonCreditScorePending = true;
                var message1 = PopUpMessage.FromResources("CreditScore_Enroll_Check_Status_Title", "CreditScore_Enroll_Check_Status_Message", PopUpMessageAction.OkCancel);
                OnScreenMessage.ShowMessage(message1);
                CreditScoreEnrollmentSignal signal = CreditScoreEnrollmentSignal.CreditScorePendingReview;
                CreditScoreEnrollmentEventArgs e = new CreditScoreEnrollmentEventArgs(signal);
                OnSignaled(e);
            }
        }

        internal void ValidateSSNFinalized(Api<CreditScoreEnrollmentResponse> message, CreditScoreEnrollmentResponse response)
        {
        }
    }
}
