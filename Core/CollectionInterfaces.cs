// Stand-in: the collection interfaces whose implementing classes exist (IXCollection -> XCollection).
using System.Collections.Generic;
using Enterprise.Serialization;

namespace Online.Consumer.Rewards
{
    [DataRoot(DefaultType = typeof(AccountRewardsResponseCollection))]
    public interface IAccountRewardsResponseCollection : IList<IAccountRewardsResponse> { }
}

namespace Core.Common.Public.Alerts
{
    [DataRoot(DefaultType = typeof(AlertContactCollection))]
    public interface IAlertContactCollection : IList<IAlertContact> { }
    [DataRoot(DefaultType = typeof(AlertContactSubscriptionCollection))]
    public interface IAlertContactSubscriptionCollection : IList<IAlertContactSubscription> { }
    [DataRoot(DefaultType = typeof(AlertDeviceCollection))]
    public interface IAlertDeviceCollection : IList<IAlertDevice> { }
    [DataRoot(DefaultType = typeof(AlertDeviceSubscriptionAccountCollection))]
    public interface IAlertDeviceSubscriptionAccountCollection : IList<IAlertDeviceAccountSubscriptions> { }
    [DataRoot(DefaultType = typeof(AlertDeviceSubscriptionCollection))]
    public interface IAlertDeviceSubscriptionCollection : IList<IAlertDeviceSubscription> { }
    [DataRoot(DefaultType = typeof(AlertTypeCollection))]
    public interface IAlertTypeCollection : IList<IAlertTypeDefinition> { }
    [DataRoot(DefaultType = typeof(AlertTypeDeviceSubscriptionCollection))]
    public interface IAlertTypeDeviceSubscriptionCollection : IList<IAlertTypeDeviceSubscription> { }
    [DataRoot(DefaultType = typeof(AlertTypeSubscriptionCollection))]
    public interface IAlertTypeSubscriptionCollection : IList<IAlertTypeSubscription> { }
}

namespace Core.Consumer.Announce.Backgrounds
{
    [DataRoot(DefaultType = typeof(DeviceBackgroundCollection))]
    public interface IDeviceBackgroundCollection : IList<IDeviceBackground> { }
}

namespace Core.Consumer.Security
{
    [DataRoot("requirements", DefaultType = typeof(FeatureRequirementCollection))]
    public interface IFeatureRequirementCollection : IList<IFeatureRequirement> { }
}

namespace Core.Consumer.Accounts
{
    [DataRoot("accounts", DefaultType = typeof(FinancialAccountCollection))]
    public interface IFinancialAccountCollection : IList<IFinancialAccount> { }
}

namespace Core.Consumer.P2P.Payments
{
    [DataRoot(DefaultType = typeof(P2PPaymentCollection))]
    public interface IP2PPaymentCollection : IList<IP2PPayment> { }
}

namespace Core.Consumer.Announce.Notice
{
    [DataRoot(DefaultType = typeof(PlatformNoticeCollection))]
    public interface IPlatformNoticeCollection : IList<IPlatformNotice> { }
}

namespace Core.Consumer.P2P.Recipients
{
    [DataRoot(DefaultType = typeof(RecipientCollection))]
    public interface IRecipientCollection : IList<IRecipient> { }
}
