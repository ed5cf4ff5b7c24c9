using System;
using System.Collections.Generic;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Used to configure a maximum applied to a constraint.
	/// </summary>
	public partial class MaxConstraint 
		: IRouteParameterConstraint, ICommandInitialize
	{
		public decimal? Maximum { get => _max; set => _max = value; }

		#region Methods
		#region ICommandInitialize
		public virtual void Initialize(IList<Object> args)
		{
			Maximum = Convert.ToDecimal(args[0]);
		}
		#endregion
		#endregion
	}
}
