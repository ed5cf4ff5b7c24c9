/*
 * Extends Ack with one DepositProfile under the key "profile"; it stays null until code in this
 * assembly or a subclass assigns it.
 */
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
            get { return profile; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal set { profile = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositProfileResponse()
        { }
    }
}
