using System;
using System.Collections.Generic;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Used to define a range constraint.
	/// Always used as a supplement to another constraint.
	/// </summary>
	public partial class RangeConstraint 
		: IRouteParameterConstraint, ICommandInitialize
	{
		public decimal? Minimum { get => _min; set => _min = value; }
		public decimal? Maximum { get => _max; set => _max = value; }

		#region Methods
		#region ICommandInitialize
		public virtual void Initialize(IList<Object> args)
		{
			Minimum = Convert.ToDecimal(args[0]);
			Maximum = Convert.ToDecimal(args[1]);
		}
		#endregion
		#endregion
	}
}
