/*
 * A controller scope that identifies its controller by a CLR Type; unlike RoutePackageController
 * it carries no DataObject or DataProperty attributes.
 */
using Foundation.Core;
using Foundation.Serialization;
using System;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	public class RouteTypeController
		: RouteControllerScope
	{
		private Type _controllerType;

		public Type ControllerType
		{
			get { return _controllerType; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_controllerType = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteTypeController()
			: base()
		{
		}

	}
}
