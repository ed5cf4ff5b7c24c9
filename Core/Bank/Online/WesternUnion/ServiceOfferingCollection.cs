using System.Collections.Generic;
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model for a service offering collection returned by the remittance service.
	/// </summary>

	[DataRoot("service_offerings")]

	public class ServiceOfferingCollection : List<ServiceOffering>
	{
		#region Constructors


		public ServiceOfferingCollection()
		{
		}

		/// <summary>
		/// A negative capacity throws ArgumentOutOfRangeException.
		/// </summary>
		public ServiceOfferingCollection(int capacity)
			: base(capacity)
		{
		}

		/// <summary>
		/// Copies the given items in order; a null collection throws ArgumentNullException.
		/// </summary>
		public ServiceOfferingCollection(IEnumerable<ServiceOffering> collection) :
			base(collection)
		{
		}
		#endregion
	}
}
