using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise;
using Enterprise.Layouts;
using Enterprise.Messaging;
using Enterprise.Messaging.Channels;
using Enterprise.Persistence;
using Enterprise.Serialization;

namespace Bank.Online.Transactions
{
    /// <summary>
    /// Represents a collection of transaction settings.
    /// </summary>
    [DataRoot("transaction_settings")]
    [CollectionDataContract(Name="TransactionSettingsCollection", Namespace="urn:bank:online:transactions")]
    public class TransactionSettingsCollection : List<TransactionSettings>
    {
        #region Methods

        /// <summary>
        /// Updates the collection.
        /// </summary>
        /// <param name="settings">The settings to update.</param>
        /// <param name="blockIfExists">If true, settings that already exist for the transaction type are left unchanged; otherwise they are updated. Settings for a new transaction type are always added. Default is false.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Update(TransactionSettings settings, bool blockIfExists = false)
        {
            // The type test is false for null, so a null argument is ignored without error.
            if (settings is TransactionSettings)
            { // the settings object was supplied
                var type = settings.Transaction;
                // The query is deferred and is enumerated twice, by Any and then by ToList.
                // Nothing changes the list in between. object.Equals treats two null types as a
                // match.
                var matches = (from i in this where object.Equals(i.Transaction, type) select i);
                if (matches.Any())
                { // a setting of the same type was found
                    if (!blockIfExists)
                    { // update the matching settings
                        // ToList is needed because ForEach exists on List<T> but not on
                        // IEnumerable. Every match is updated, since inherited Add can store
                        // duplicates of a type. All limits are copied, nulls included.
                        matches.ToList().ForEach(k =>
                            {
                                k.Fee = settings.Fee;
                                k.TransactionAmount = settings.TransactionAmount;
                                k.DailyAmount = settings.DailyAmount;
                                k.DailyCount = settings.DailyCount;
                                k.WeeklyAmount = settings.WeeklyAmount;
                                k.WeeklyCount = settings.WeeklyCount;
                                k.MonthlyAmount = settings.MonthlyAmount;
                                k.MonthlyCount = settings.MonthlyCount;
                                k.YearlyAmount = settings.YearlyAmount;
                                k.YearlyCount = settings.YearlyCount;
                            }
                        );
                    }
                }
                else
                {
                    // The caller's instance itself is stored, not a copy, so later changes made
                    // through it show up in the collection.
                    this.Add(settings);
                }
            }
        }
        #endregion
    }
}
