/*
 * Request body for a new recipient: given name, surname, nickname, email, phone, a default
 * security question and answer, and two notification flags. Every property has a public setter and
 * a private getter, so callers can assign values but cannot read them back through this class.
 */
using Enterprise.Serialization;
using Core.Consumer.Contacts;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ( "request" ) ]
    public class RecipientCreation {
        [ DataProperty ( "given_name", DataSetType.Update, DataSetType.None ) ]
        public string GivenName { private get; set; }

        [ DataProperty ( "surname", DataSetType.Update, DataSetType.None ) ]
        public string Surname { private get; set; }

        [ DataProperty ( "nickname", DataSetType.Update, DataSetType.None ) ]
        public string Nickname { private get; set; }

        [ DataProperty ( "email_address", DataSetType.Update, DataSetType.None ) ]
        public string EmailAddress { private get; set; }

        /// <summary>
        /// The notification flags are bool? rather than bool, so leaving a flag unset is distinct
        /// from setting it to false.
        /// </summary>
        [ DataProperty ( "email_notifications", DataSetType.Update, DataSetType.None ) ]
        public bool? SendEmailNotifications { private get; set; }

        /// <summary>
        /// Phone takes a PhoneNumberUpdate, the same type RecipientUpdate uses, not the PhoneNumber
        /// that IRecipient exposes.
        /// </summary>
        [ DataProperty ( "phone", DataSetType.Update, DataSetType.None ) ]
        public PhoneNumberUpdate Phone { private get; set; }

        [ DataProperty ( "sms_notifications", DataSetType.Update, DataSetType.None ) ]
        public bool? SendSmsNotifications { private get; set; }

        [ DataProperty ( "security_question", DataSetType.Update, DataSetType.None ) ]
        public string DefaultSecurityQuestion { private get; set; }

        [ DataProperty ( "security_answer", DataSetType.Update, DataSetType.None ) ]
        public string DefaultSecurityAnswer { private get; set; }
    }
}
