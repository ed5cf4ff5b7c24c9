/*
 * List of CurrencyDetail items mapped under root "currencies", with constructors that pass
 * straight through to List's empty, capacity and copy forms.
 */
using System.Collections.Generic;

namespace Bank.Online.WesternUnion
{
	[Enterprise.Serialization.DataRoot("currencies")]
	public class CurrencyCollection : List<CurrencyDetail>
	{
		public CurrencyCollection() : base() { }

		public CurrencyCollection(int capacity) : base(capacity) { }

		public CurrencyCollection(IEnumerable<CurrencyDetail> collection) : base(collection) { }
	}
}
