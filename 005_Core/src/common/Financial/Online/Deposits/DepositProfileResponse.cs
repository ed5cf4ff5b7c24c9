namespace Bank.Online.Deposits
{
    using Bank.Online.Contacts;
    using Enterprise.Serialization;
    using Enterprise.ServiceModel;
    using System.Runtime.CompilerServices;

    [DataRoot("response")]
    public class DepositProfileResponse : Ack
    {
        private DepositProfile profile;

        [DataProperty("profile", DataSetType.Common, DataSetType.Default)]
        public DepositProfile Profile
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositProfileResponse()
        { }
    }
}
