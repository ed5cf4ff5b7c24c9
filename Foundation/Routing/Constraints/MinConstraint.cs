using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Used to configure a minimum applied to a constraint.
	/// </summary>
	public partial class MinConstraint 
		: IRouteParameterConstraint, ICommandInitialize
	{
		public decimal? Minimum { get => _min; set => _min = value; }

		#region Methods
		#region ICommandInitialize
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Initialize(IList<Object> args)
		{
			Minimum = Convert.ToDecimal(args[0]);
		}
		#endregion
		#endregion
	}
}
