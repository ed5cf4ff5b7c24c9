using System.Collections.Generic;
namespace Bank.Online.Payments
{
	/// <summary>
	/// Data capsule for a list of future payments and transfers
	/// </summary>
	[global::Enterprise.Serialization.DataRoot("upcoming")]
	public class FuturePaymentCollection : List<FuturePayment>
	{
		/// <summary>
		/// Initializes a new instance of FuturePaymentCollection with default settings.
		/// </summary>
		/// <returns>A new FuturePaymentCollection insance.</returns>
		public FuturePaymentCollection():base()
		{
		}

		/// <summary>
		/// Initializes a new instance of FuturePaymentCollection with a custom starting capacity.
		/// </summary>
		/// <returns>A new FuturePaymentCollection insance.</returns>
		/// <param name="capacity">Starting capacity.</param>
		public FuturePaymentCollection(int capacity):base(capacity)
		{
		}

		/// <summary>
		/// Initializes a new instance of FuturePaymentCollection copying a collection of itens.
		/// </summary>
		/// <returns>A new FuturePaymentCollection insance.</returns>
		/// <param name="collection">FuturePayment collection.</param>
		public FuturePaymentCollection(IEnumerable<FuturePayment> collection):base(collection)
		{
		}
	}
}
