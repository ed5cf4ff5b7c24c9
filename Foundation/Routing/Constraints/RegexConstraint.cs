/*
 * Holds a regular expression, built from the first initialization argument, that constrains a
 * route parameter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// Used to define a regular expression constraint.
	/// 
	/// e.g. 
	/// 
	/// [Regex("^pattern$")]
	/// </summary>
	public partial class RegexConstraint 
		: IRouteParameterConstraint, ICommandInitialize
	{
		private Regex _expression;

		public Regex Expression { get => _expression; set => _expression = value; }

		#region Methods
		#region ICommandInitialize
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Initialize(IList<Object> args)
		{
			// args[0] must be a non-null string holding a valid pattern, or construction throws;
			// Compiled trades slower setup for faster repeated matching.
			Expression = new Regex((String)args[0], RegexOptions.Compiled);
		}
		#endregion
		#endregion
	}
}
