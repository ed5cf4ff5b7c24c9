/*
 * Lets a member of the AnomalyDictionary family stand where an IFinancialAccount is expected, for
 * example in a FinancialAccountCollection, while answering every account property with nothing. It
 * derives from AnomalyDictionary keyed by string with IFinancialAccountComponent values. Each
 * IFinancialAccount property here is implemented explicitly and returns its type's default. Id,
 * Balance, Addresses and the other reference-typed members come back null, and SortOrder and
 * Opened come back as null nullables. Because the implementations are explicit, these members are
 * reachable only through an IFinancialAccount reference, not through a FinancialAccountAnomaly
 * variable.
 */
using System;
using Enterprise.Serialization;
using Core.Consumer.Public;
using System.Runtime.CompilerServices;

namespace Core.Consumer.Accounts
{
    [DataRoot("anomaly")]
    public partial class FinancialAccountAnomaly
        : AnomalyDictionary<string, IFinancialAccountComponent>, IFinancialAccount
    {
        /// <summary>
        /// Every getter below returns default and reads no state, so the result is the same
        /// whatever the dictionary holds. Callers reading account fields through the interface must
        /// handle null here.
        /// </summary>
        string IFinancialAccount.Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }

        string IFinancialAccount.Snapshot
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }

        string IFinancialAccount.Nickname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }

        string IFinancialAccount.AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }

        string IFinancialAccount.RoutingNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
        }

        /// <summary>
        /// default(int?) is null rather than 0, so an anomaly has no sort position through this
        /// interface.
        /// </summary>
        int? IFinancialAccount.SortOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(int?);
            }
        }

        DateTime? IFinancialAccount.Opened
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(DateTime?);
            }
        }

        /// <summary>
        /// Returns default(ServiceCodes), which is null if ServiceCodes is a class and the zero
        /// value if it is an enum or struct.
        /// </summary>
        ServiceCodes IFinancialAccount.Services
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(ServiceCodes);
            }
        }

        ServiceCodes IFinancialAccount.HiddenFrom
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(ServiceCodes);
            }
        }

        ProductType IFinancialAccount.Product
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(ProductType);
            }
        }

        ProductCategory IFinancialAccount.Category
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(ProductCategory);
            }
        }

        /// <summary>
        /// Returns null for the balance, so code such as account.Balance.Current on an anomaly
        /// throws NullReferenceException unless it is guarded.
        /// </summary>
        AccountBalance IFinancialAccount.Balance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(AccountBalance);
            }
        }

        HostingInstitution IFinancialAccount.Institution
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(HostingInstitution);
            }
        }

        /// <summary>
        /// Component getters such as this one return null, not an empty component object.
        /// </summary>
        Core.Consumer.Accounts.Components.RelatedAddresses IFinancialAccount.Addresses
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Core.Consumer.Accounts.Components.RelatedAddresses);
            }
        }

        Core.Consumer.Transactions.TransactionLimits IFinancialAccount.Limits
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Core.Consumer.Transactions.TransactionLimits);
            }
        }

        /// <summary>
        /// Statements also returns null; nothing here builds default statement settings.
        /// </summary>
        StatementSettings IFinancialAccount.Statements
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(StatementSettings);
            }
        }

        Core.Consumer.Accounts.Components.AssetInterestEarned IFinancialAccount.InterestEarned
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Core.Consumer.Accounts.Components.AssetInterestEarned);
            }
        }

        Core.Consumer.Accounts.Components.LiabilityInterestCharged IFinancialAccount.InterestCharged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Core.Consumer.Accounts.Components.LiabilityInterestCharged);
            }
        }

        Core.Consumer.Accounts.Components.PaymentSchedule IFinancialAccount.Payments
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Core.Consumer.Accounts.Components.PaymentSchedule);
            }
        }

        Core.Consumer.Accounts.Components.Collateral IFinancialAccount.Collateral
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Core.Consumer.Accounts.Components.Collateral);
            }
        }

        Core.Consumer.Accounts.Components.DepositMaturity IFinancialAccount.Maturity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return default(Core.Consumer.Accounts.Components.DepositMaturity);
            }
        }

        /// <summary>
        /// The constructor body is empty; the parameterless base AnomalyDictionary constructor runs
        /// implicitly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountAnomaly()
        {
        }
    }
}
