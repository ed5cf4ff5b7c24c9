/*
 * Describes a deposit's status with a code, a reference string, an optional message and a review
 * flag, all read-only outside the assembly and its subclasses. Code and reference are
 * DataAttribute scalars, while message and the review flag use DataProperty.
 */
namespace Bank.Online.Deposits
{
    using Enterprise;
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;

    [DataRoot("status")]
    public class DepositStatus
    {
        private Enum<DepositStatusCode> code;
        private string referenceCode;
        private string message;
        /// <summary>
        /// Nullable, so an unset review flag stays null instead of reading as false.
        /// </summary>
        private bool? underSystemReview;

        [DataAttribute("code", DataSetType.Common)]
        public Enum<DepositStatusCode> Code
        {
            get { return code; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { code = value; }
        }

        /// <summary>
        /// Tagged with "reference" although the property is ReferenceCode; DebitCard uses the same
        /// key for its integer Reference.
        /// </summary>
        [DataAttribute("reference", DataSetType.Common)]
        public string ReferenceCode
        {
            get { return referenceCode; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { referenceCode = value; }
        }

        [DataProperty("message", DataSetType.Common, DataSetType.Default)]
        public string Message
        {
            get { return message; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { message = value; }
        }

        [DataProperty("under_system_review", DataSetType.Common, DataSetType.Default)]
        public bool? UnderSystemReview
        {
            get { return underSystemReview; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { underSystemReview = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositStatus()
        { }
    }
}
