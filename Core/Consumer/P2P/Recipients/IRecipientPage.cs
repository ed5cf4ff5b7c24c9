/*
 * A page of recipients serialized as 'recipients'; End is nullable, so unset differs from false.
 */
using Core.Consumer.P2P.Payments;
using Enterprise.Serialization;


namespace Core.Consumer.P2P.Recipients
{
	[DataRoot("recipients", DefaultType = typeof(RecipientPage))]
	public interface IRecipientPage
		{
		bool? End { get; }


		IRecipientCollection Recipients { get; }
		}
	}
