/*
 * Carries a caller's opt-in choice for debit card management: a nonce, the decision, and default
 * restrictions. Every setter is public, so the sender fills the whole request, and nothing here
 * checks that any value is present.
 */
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
        /// <summary>
        /// Concrete DebitCardRestrictions, whereas DebitCard.Restrictions uses the interface type;
        /// null until assigned.
        /// </summary>
        private DebitCardRestrictions defaultRestrictions;

        [DataAttribute("nonce", DataSetType.Common)]
        public string Nonce
        {
            get { return nonce; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { nonce = value; }
        }

        [DataAttribute("decision", DataSetType.Common)]
        public Enum<OptInDecision> Decision
        {
            get { return decision; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { decision = value; }
        }

        /// <summary>
        /// Holds an object, so it uses DataProperty with Common and Default, unlike the two
        /// DataAttribute scalars above.
        /// </summary>
        [DataProperty("default_restrictions", DataSetType.Common, DataSetType.Default)]
        public DebitCardRestrictions DefaultRestrictions
        {
            get { return defaultRestrictions; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { defaultRestrictions = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DebitCardManagementEnrollmentRequest()
        { }
    }
}
