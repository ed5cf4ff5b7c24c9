/*
 * An Ack response that carries a LimitedAccessPasswordCollection under the name passwords.
 */
using Enterprise;
using Enterprise.Serialization;
using Enterprise.ServiceModel;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataContract(Name = "LimitedAccessPasswordResponse", Namespace = "urn:bank:online:security")]
    [DataRoot("response")]
    public class LimitedAccessPasswordResponse : Ack
    {
        /// <summary>
        /// This is null until assigned, so callers should check Passwords before iterating. The
        /// setter goes through SetProperty.
        /// </summary>
        private LimitedAccessPasswordCollection _passwords;

        public LimitedAccessPasswordResponse()
        { }

        [DataMember, DataProperty("passwords")]
        public LimitedAccessPasswordCollection Passwords
        {
            get { return _passwords; }
            set { this.SetProperty(ref _passwords, value); }
        }
    }
}
