/*
 * Which date a payment schedule refers to; Send is 0, the default.
 */
namespace Core.Consumer.P2P.Payments
{
	public enum ScheduleDateType
	{
		Send = 0,

		Delivery = 1
	}
}
