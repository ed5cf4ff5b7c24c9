using System;
using System.Collections.Generic;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Used to define a range constraint using the length method.
	/// Always used as a supplement to another constraint.
	/// </summary>
	public partial class LengthConstraint
		: IRouteParameterConstraint, ICommandInitialize
	{
		private long? _min;
		private long? _max;

		public long? Minimum { get => _min; set => _min = value; }
		public long? Maximum { get => _max; set => _max = value; }

		#region Methods
		#region ICommandInitialize
		public virtual void Initialize(IList<Object> args)
		{
			Minimum = Convert.ToInt64(args[0]);
			Maximum = Convert.ToInt64(args[1]);
		}
		#endregion
		#endregion
	}
}
