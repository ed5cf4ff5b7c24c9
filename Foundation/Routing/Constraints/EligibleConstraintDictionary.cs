using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Foundation.Routing.Constraints
{
	/// <summary>
	/// A collection detailing the constraints which are eligible to be
	/// detected and handled by Foundation
	/// </summary>
	public class EligibleConstraintDictionary : Dictionary<string,Func<IRouteParameterConstraint>>
	{
	}
}
