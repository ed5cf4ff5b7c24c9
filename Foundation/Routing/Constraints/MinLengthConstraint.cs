using System;
using System.Collections.Generic;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Used to configure a minimum length applied to a constraint.
	/// </summary>
	public partial class MinLengthConstraint 
		: IRouteParameterConstraint, ICommandInitialize
	{
		private long? _min;

		public long? Minimum { get => _min; set => _min = value; }

		#region Methods
		#region ICommandInitialize
		public virtual void Initialize(IList<Object> args)
		{
			Minimum = Convert.ToInt64(args[0]);
		}
		#endregion
		#endregion
	}
}
