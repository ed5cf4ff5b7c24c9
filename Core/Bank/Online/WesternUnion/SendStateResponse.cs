/*
 * Response rooted as response that carries only the MoneyTransferSetup, under transfer_state, the
 * same name SendOptionsResponse uses for its State.
 */
namespace Bank.Online.WesternUnion
{
    using Bank.Online.Security;
    using Enterprise.Serialization;

    [DataRoot("response")]
    public class SendStateResponse : ProtectedSystemResponse
    {
        MoneyTransferSetup state;

        [DataProperty("transfer_state", DataSetType.Optional, DataSetType.Ignore)]
        public MoneyTransferSetup State
        {
            get { return this.state; }
            set { this.state = value; }
        }
    }
}
