/*
 * Deposit search criteria with no fields, carrying only a serialization root name and a
 * parameterless constructor.
 */
namespace Bank.Online.Deposits
{
    using Enterprise.Serialization;
    using System.Runtime.CompilerServices;

    [DataRoot("criteria")]
    public class DepositSearchCriteria
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DepositSearchCriteria()
        { }
    }
}
