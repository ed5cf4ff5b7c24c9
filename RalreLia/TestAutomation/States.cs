/*
 * Holds two process-wide flags for simulating server errors, one for retrieving debit cards and
 * one for retrieving credit score. Code reaches them through the static Instance property.
 */
using Bank.Online.Accounts;
using RalreLia.TaxDocuments;
using RalreLia.TestAutomation;

namespace RalreLia.TestAutomation
{
    public class States
    {
        private static States instance;

        bool simulateServerError_RetrievingDebitCards;
        bool simulateServerError_RetrievingCreditScore;

        /// <summary>
        /// Because the constructor is private, no code outside States can create one, and Instance
        /// is the public access point.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private States()
        {
        }

        public static States Instance { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get; }
        public bool SimulateServerError_RetrievingDebitCards { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
        public bool SimulateServerError_RetrievingCreditScore { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { } }
    }
}
