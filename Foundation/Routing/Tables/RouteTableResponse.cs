/*
 * Holds a route behavior and extra request properties as two separate settable values; nothing
 * here links or checks them.
 */
namespace Foundation.Routing.Tables
{
	public class RouteTableResponse : IRouteTableResponse
	{
		private IRouteBehavior _behavior;

		private IRequestProperties _additionalContent;

		public IRouteBehavior Behavior
		{
			get { return _behavior; }
			set
			{
				_behavior = value;
			}
		}

		public IRequestProperties AdditionalContent
		{
			get { return _additionalContent; }
			set
			{
				_additionalContent = value;
			}
		}
	}
}
