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
        private bool? underSystemReview;

        [DataAttribute("code", DataSetType.Common)]
        public Enum<DepositStatusCode> Code
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataAttribute("reference", DataSetType.Common)]
        public string ReferenceCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("message", DataSetType.Common, DataSetType.Default)]
        public string Message
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [DataProperty("under_system_review", DataSetType.Common, DataSetType.Default)]
        public bool? UnderSystemReview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositStatus()
        { }
    }
}
