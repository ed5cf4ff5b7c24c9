using System;
using System.Collections.Generic;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Used to configure a maximum length applied to a constraint.
	/// </summary>
	public partial class MaxLengthConstraint 
		: IRouteParameterConstraint, ICommandInitialize
	{
		private long? _max;

		public long? Maximum { get => _max; set => _max = value; }

		#region Methods
		#region ICommandInitialize
		public virtual void Initialize(IList<Object> args)
		{
			Maximum = Convert.ToInt64(args[0]);
		}
		#endregion
		#endregion
	}
}
