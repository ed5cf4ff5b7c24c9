/*
 * A serializable controller scope, stored under the data name route_package_controller, that adds
 * one string Dependency value to what RouteControllerScope provides.
 */
using Foundation.Core;
using Foundation.Discovery;
using Foundation.Serialization;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	[DataObject("route_package_controller")]
	public class RoutePackageController
		: RouteControllerScope
	{
		private string _dependency;

		/// <summary>
		/// The value is written and read under the data key dependency, and the setter stores it
		/// with no checks, so null and empty strings are kept as given.
		/// </summary>
		[DataProperty("dependency")]
		public string Dependency
		{
			get { return _dependency; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_dependency = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RoutePackageController()
			: base()
		{
		}

	}
}
