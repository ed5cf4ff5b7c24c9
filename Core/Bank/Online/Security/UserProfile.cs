/*
 * Gathers what is known about a signed-in user: when the session started, the CustomerName, the
 * UserProtectionProfile flags, and four enrollment records for e-statements, remote deposit, bill
 * payment and card management. Each one is a serialized data member. SessionStarted can be set
 * anywhere in this assembly; the others can also be set from derived types.
 */
using System;
using Bank.Online.Enrollment;
using Enterprise.Serialization;
using System.Runtime.Serialization;

namespace Bank.Online.Security
{
    [DataContract(Name = "UserProfile", Namespace = "urn:bank:online:security")]
    [DataRoot("user_profile")]
    public class UserProfile
    {
        private DateTime _started;
        Online.Security.CustomerName _name;
        Online.Security.UserProtectionProfile _protection;
        Bank.Online.Enrollment.EStatementEnrollment _stmt;
        Bank.Online.Enrollment.RemoteDepositEnrollment _rdc;
        Bank.Online.Enrollment.BillPayEnrollment _bpe;
        Bank.Online.Enrollment.CardManagementEnrollment _cmgr;

        /// <summary>
        /// It is not nullable, so an unset value reads as DateTime.MinValue.
        /// </summary>
        [DataMember, DataProperty("session_start")]
        public DateTime SessionStarted { get; internal set; }

        [DataMember, DataProperty("name")]
        public Online.Security.CustomerName Name { get; protected internal set; }

        /// <summary>
        /// This is a flags value, so several protections can combine: SiteKey with Questions is
        /// 1024 + 134217728 = 134218752.
        /// </summary>
        [DataMember, DataProperty("protection")]
        public Online.Security.UserProtectionProfile ProtectionProfile { get; protected internal set; }

        [DataMember, DataProperty("estatements")]
        public Bank.Online.Enrollment.EStatementEnrollment EStatements { get; protected internal set; }

        [DataMember, DataProperty("remote_deposit")]
        public Bank.Online.Enrollment.RemoteDepositEnrollment RemoteDeposit { get; protected internal set; }

        [DataMember, DataProperty("bill_payment")]
        public Bank.Online.Enrollment.BillPayEnrollment Billpay { get; protected internal set; }

        [DataMember, DataProperty("card_management")]
        public Bank.Online.Enrollment.CardManagementEnrollment CardManagement { get; protected internal set; }
    }
}
