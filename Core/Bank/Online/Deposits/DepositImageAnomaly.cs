using System.Runtime.CompilerServices;
using Enterprise.Platforms;
using Enterprise.Serialization;
using Enterprise.ServiceModel;

namespace Bank.Online.Deposits
{
    /// <seealso cref="Enterprise.ServiceModel.AnomalyDictionary" />
    /// <seealso cref="Bank.Online.Deposits.IDepositImage" />
    [DataRoot("anomaly")]
    public class DepositImageAnomaly : AnomalyDictionary, IDepositImage
    {
    }
}
