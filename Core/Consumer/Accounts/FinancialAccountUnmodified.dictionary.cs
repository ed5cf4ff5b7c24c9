using System.Collections;
using System.Collections.Generic;

namespace Core.Consumer.Accounts
{
	/// <summary>
	/// If <see cref="FinancialAccountUnmodified.Cached"/> is set, it represents the accounts that were unmodified after the deserialization. 
	/// </summary>
	public partial class FinancialAccountUnmodified : IDictionary<string, IFinancialAccountComponent>
	{
		/// <summary>
		/// Used when deserializing properties that aren't part of this class. This information isn't directly accessible, but the information will be combined with other properties if <see cref="FinancialAccountUnmodified.Cached"/> is set.
		/// </summary>
		private void AppendFromDeserialization(string key, object value) { }
	}
}
