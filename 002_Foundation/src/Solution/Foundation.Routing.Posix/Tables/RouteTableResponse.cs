namespace Foundation.Routing.Tables
{
	public class RouteTableResponse : IRouteTableResponse
	{
		private IRouteBehavior _behavior;

		private IRequestProperties _additionalContent;

		public IRouteBehavior Behavior
		{
			set
			{
			}
		}

		public IRequestProperties AdditionalContent
		{
			set
			{
			}
		}
	}
}
