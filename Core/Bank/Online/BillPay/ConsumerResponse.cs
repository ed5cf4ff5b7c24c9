/*
 * Wraps a single Consumer as the result of an Ack-derived response. The consumer is held under the
 * name "result" and can only be assigned within this assembly or by subclasses.
 */
using Enterprise.ServiceModel;
using Enterprise.Serialization;

namespace Bank.Online.BillPay
{
	//-----------------------------------------------------------------------------------------------------------------
	///	<summary>
	///	A response containing a consumer
	///	</summary> 
	//-----------------------------------------------------------------------------------------------------------------
	[DataRoot("response")]
	public class ConsumerResponse : Ack
	{
		private Consumer _consumer;
		[DataProperty("result", DataSetType.Read, default(DataSetType))]
		public Consumer Result
		{
			get { return _consumer; }
			protected internal set { _consumer = value; }
		}
	}
}
