/*
 * Holds the result of an SMS verification on top of SYMEREXResponse: a success flag and the phone
 * number it applies to, each stored by a plain setter.
 */
using Core.Contacts.vNext;
using System.Runtime.CompilerServices;

namespace RalreLia.Authentication.ContactInformation.Models
{
    /// <summary>
    /// Class is responsible for storing SMS verification result
    /// </summary>
    public partial class SMSResponse : SYMEREXResponse
    {
        private bool sbSMSVerification;
        private IPhoneNumber eNumber;
        /// <summary>
        /// Assigns sbSMSVerification directly, without change notification.
        /// </summary>
        public bool SMSVerification
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { sbSMSVerification = value; }
        }

        /// <summary>
        /// Stores the number object as given, in eNumber.
        /// </summary>
        public IPhoneNumber PhoneNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { eNumber = value; }
        }

        #region Constructor
        // Parameterless Constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SMSResponse()
        {
        }
        #endregion
    }
}
