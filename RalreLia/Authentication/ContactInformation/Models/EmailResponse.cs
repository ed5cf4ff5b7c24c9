/*
 * Stores an email address on a response derived from SYMEREXResponse through the Address property,
 * which has a setter but no getter.
 */
using System.Runtime.CompilerServices;
using Core.Contacts.vNext;

namespace RalreLia.Authentication.ContactInformation.Models
{
    /// <summary>
    /// Class is responsible for storing email verification result
    /// </summary>
    public class EmailResponse : SYMEREXResponse
    {
        /// <summary>
        /// Stays null until Address is assigned, because the constructor sets nothing.
        /// </summary>
        private IEmailAddress eAddress;
        public IEmailAddress Address
        {
            // NoInlining stops the JIT from inlining this setter into its callers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { eAddress = value; }
        }

        #region Constructor
        // Parameterless Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EmailResponse()
        {
        }
        #endregion
    }
}
