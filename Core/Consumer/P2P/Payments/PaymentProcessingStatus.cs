/*
 * P2P payment states; Pending is 0, the default for an unset value.
 */
namespace Core.Consumer.P2P.Payments
{
	public enum PaymentProcessingStatus
	{
		Pending = 0,

		Complete = 1,

		Cancelled = 2,

		Rejected = 3,

		Failed = 4,

		Processing = 5,

		Funding = 6,

		Expired = 7,

		Returned = 8
	}
}
