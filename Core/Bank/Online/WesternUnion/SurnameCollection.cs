/*
 * Holds surname strings as a list mapped to the surnames data root.
 */
using Enterprise.Serialization;
using System.Collections.Generic;

namespace Bank.Online.WesternUnion
{
	[DataRoot("surnames")]

	public class SurnameCollection : List<string>
	{
		public SurnameCollection()
		{
		}

		/// <summary>
		/// Capacity only presizes storage; adding more items still grows the list.
		/// </summary>
		public SurnameCollection(int capacity)
			: base(capacity)
		{
		}
	}
}
