// Stand-in: the rewards wire pieces the Core contracts lack: the account's standing and the rewards service's answers.
using System.Collections.Generic;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Online.Consumer.Rewards
{
    public partial class AccountRewardsResponse
    {
        [DataAttribute("is_closed", DataSetType.All)] public bool IsClosed { get; set; }
        // The rewards vendor's system runs the account's program.
        public bool IsExternalSystemActive => this.IsActive;
    }

    // One account's rewards as the rewards service answers them.
    [DataRoot("answer")]
    public class AccountRewardsAnswer : Ack
    {
        [DataProperty("rewards", DataSetType.All)] public AccountRewardsResponse Rewards { get; set; }
    }

    // The customer's accounts the rewards service knows.
    [DataRoot("answer")]
    public class AccountRewardsAccountsAnswer : Ack
    {
        [DataProperty("accounts", DataSetType.All)] public List<AccountRewardsAccount> Accounts { get; set; }
        public bool IsSuccessful => this.Success;
    }

    [DataRoot("account")]
    public class AccountRewardsAccount
    {
        [DataAttribute("id", DataSetType.All)] public string Id { get; set; }
        [DataAttribute("name", DataSetType.All)] public string Name { get; set; }
    }
}
