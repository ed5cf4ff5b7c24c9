/*
 * Request body for changing an existing recipient, selected by Id. Apart from Id and Phone, each
 * value is wrapped in Optional, whereas RecipientCreation uses plain string and bool? for the same
 * data names. All setters are public and all getters private, so callers fill the object and only
 * the class itself reads it.
 */
using Enterprise.Serialization;
using Core.Consumer.Contacts;

namespace Core.Consumer.P2P.Recipients {
    [ DataRoot ( "request" ) ]
    public class RecipientUpdate {
        /// <summary>
        /// Id stays a plain string auto-property and is the only member here without an explicit
        /// backing field.
        /// </summary>
        [ DataProperty ( "id", DataSetType.Update, DataSetType.None ) ]
        public string Id { private get; set; }
        private Optional<string> givenName;

        [ DataProperty ( "given_name", DataSetType.Update, DataSetType.None ) ]
        public Optional<string> GivenName { private get { return givenName; } set { givenName = value; } }
        private Optional<string> surname;

        [ DataProperty ( "surname", DataSetType.Update, DataSetType.None ) ]
        public Optional<string> Surname { private get { return surname; } set { surname = value; } }
        private Optional<string> nickname;

        [ DataProperty ( "nickname", DataSetType.Update, DataSetType.None ) ]
        public Optional<string> Nickname { private get { return nickname; } set { nickname = value; } }
        private Optional<string> emailAddress;

        [ DataProperty ( "email_address", DataSetType.Update, DataSetType.None ) ]
        public Optional<string> EmailAddress { private get { return emailAddress; } set { emailAddress = value; } }
        /// <summary>
        /// The notification flags nest a nullable bool inside Optional, so the wrapped value can
        /// itself be null.
        /// </summary>
        private Optional<bool?> sendEmailNotifications;

        [ DataProperty ( "email_notifications", DataSetType.Update, DataSetType.None ) ]
        public Optional<bool?> SendEmailNotifications { private get { return sendEmailNotifications; } set { sendEmailNotifications = value; } }
        /// <summary>
        /// Phone is a bare PhoneNumberUpdate, not wrapped in Optional, and matches the type
        /// RecipientCreation uses for the same data name.
        /// </summary>
        private PhoneNumberUpdate phone;

        [ DataProperty ( "phone", DataSetType.Update, DataSetType.None ) ]
        public PhoneNumberUpdate Phone { private get { return phone; } set { phone = value; } }
        private Optional<bool?> sendSmsNotifications;

        [ DataProperty ( "sms_notifications", DataSetType.Update, DataSetType.None ) ]
        public Optional<bool?> SendSmsNotifications { private get { return sendSmsNotifications; } set { sendSmsNotifications = value; } }
        private Optional<string> defaultSecurityQuestion;

        /// <summary>
        /// The security question and answer are separate Optional fields with their own setters, so
        /// one can be set without the other.
        /// </summary>
        [ DataProperty ( "security_question", DataSetType.Update, DataSetType.None ) ]
        public Optional<string> DefaultSecurityQuestion { private get { return defaultSecurityQuestion; } set { defaultSecurityQuestion = value; } }
        private Optional<string> defaultSecurityAnswer;

        [ DataProperty ( "security_answer", DataSetType.Update, DataSetType.None ) ]
        public Optional<string> DefaultSecurityAnswer { private get { return defaultSecurityAnswer; } set { defaultSecurityAnswer = value; } }
    }
}
