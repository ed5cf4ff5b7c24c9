/*
 * Holds the fee breakdown of an offering as seven nullable amounts under a "fees" root, where null
 * means no value was set, which is distinct from zero. Clear sets every amount to zero rather than
 * null, so after it runs no fee property reads null.
 */
using Enterprise.Serialization;

namespace Bank.Online.WesternUnion
{
	/// <summary>
	/// Provides an object model for a transaction fees model returned by the remittance service.
	/// </summary>

	[DataRoot("fees")]

	public class TransactionFees
	{
		#region Fields

		private decimal? baseCharges;
		private decimal? deliveryCharges;
		private decimal? otherCharges;
		private decimal? charges;
		private decimal? exchangeFee;
		private decimal? conversionFee;
		private decimal? secondExchangeFee;

		#endregion

		#region Constructors


		#endregion

		#region Properties


		[DataAttribute("base_charges", DataSetType.Read)]
		public decimal? BaseCharges
		{
			get { return baseCharges; }
			set
			{
				baseCharges = value;
			}
		}

		[DataAttribute("delivery_charges", DataSetType.Read)]
		public decimal? DeliveryCharges
		{
			get { return deliveryCharges; }
			set
			{
				deliveryCharges = value;
			}
		}

		[DataAttribute("other_charges", DataSetType.Read)]
		public decimal? OtherCharges
		{
			get { return otherCharges; }
			set
			{
				otherCharges = value;
			}
		}

		[DataAttribute("charges", DataSetType.Read)]
		public decimal? Charges
		{
			get { return charges; }
			set
			{
				charges = value;
			}
		}

		[DataAttribute("exchange_fee", DataSetType.Read)]
		public decimal? ExchangeFee
		{
			get { return exchangeFee; }
			set
			{
				exchangeFee = value;
			}
		}

		[DataAttribute("conversion_fee", DataSetType.Read)]
		public decimal? ConversionFee
		{
			get { return conversionFee; }
			set
			{
				conversionFee = value;
			}
		}

		[DataAttribute("second_exchange_fee", DataSetType.Read)]
		public decimal? SecondExchangeFee
		{
			get { return secondExchangeFee; }
			set
			{
				secondExchangeFee = value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Clears all fee values.
		/// </summary>

		internal void Clear()
		{
			// Assigns zero, not null, so after Clear every amount has HasValue true, and a cleared
			// fee set cannot be told apart from one that reported all zeros. Because
			// ServiceOffering stores fee objects by reference, clearing one also changes any
			// offering that holds it.
			BaseCharges = 0;
			DeliveryCharges = 0;
			OtherCharges = 0;
			Charges = 0;
			ExchangeFee = 0;
			ConversionFee = 0;
			SecondExchangeFee = 0;
		}

		#endregion
	}
}
