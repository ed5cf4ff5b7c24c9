/*
 * Carries a credit-score enrollment request made up of an SSN, a nonce and an opt-in decision. It
 * is mapped both to the "enroll" data root and to a data contract named
 * `CreditScoreEnrollmentRequest` in the `urn:bank:online:creditscore` namespace.
 */
using System;

using Bank.Online.Enrollment;

using Enterprise;
using Enterprise.Serialization;
using Enterprise.Vendor.Credit;

using objects = Bank.Vendors.CSID.Model;

using service = System.Runtime.Serialization;


namespace Bank.Vendors.CSID.Enrollment
{
    [DataRoot("enroll")]
    [service::DataContract(Name = "CreditScoreEnrollmentRequest", Namespace = "urn:bank:online:creditscore")]
    public class CreditScoreEnrollmentRequest
    {
        #region Properties

        [DataAttribute("ssn", DataSetType.Write)]
        public string SSN { set; get; } = default;

        [DataAttribute("nonce", DataSetType.Write)]
        public string Nonce { set; get; } = default;

        [DataAttribute("decision", DataSetType.Write)]
        public Enum<OptInDecision> Decision { set; get; } = default;

        #endregion
    }
}
