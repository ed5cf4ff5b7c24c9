namespace Bank.Online.DebitCards
{
    using Bank.Online.Enrollment;
    using Enterprise;
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;

    [DataContract(Name = "DebitCardManagementEnrollmentRequest", Namespace = "urn:bank:online:debitcards")]
    [DataRoot("enroll")]
    public class DebitCardManagementEnrollmentRequest
    {
        private string nonce;
        private Enum<OptInDecision> decision;
        private DebitCardRestrictions defaultRestrictions;

        [DataAttribute("nonce", DataSetType.Common)]
        public string Nonce
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("decision", DataSetType.Common)]
        public Enum<OptInDecision> Decision
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("default_restrictions", DataSetType.Common, DataSetType.Default)]
        public DebitCardRestrictions DefaultRestrictions
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardManagementEnrollmentRequest()
        { }
    }
}
