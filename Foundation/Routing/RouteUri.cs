/*
 * A serializable route address, stored under the data name route_uri, made of a scheme, host,
 * optional port, path and optional priority; each is mapped to a data property with the same
 * lowercase name. Setters store values unchecked.
 */
using Foundation.Serialization;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	[DataObject("route_uri")]
	public partial class RouteUri
		: IRouteUri
	{
		private string _scheme;
		private string _host;
		/// <summary>
		/// Nullable so that a port that was not given stays null and is not confused with port 0.
		/// </summary>
		private int? _port;
		private string _path;
		/// <summary>
		/// Null means no priority was given, which stays distinct from an explicit 0.
		/// </summary>
		private int? _priority;

		[DataProperty("scheme")]
		public string Scheme
		{
			get { return _scheme; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_scheme = value;
			}
		}

		[DataProperty("host")]
		public string Host
		{
			get { return _host; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_host = value;
			}
		}

		[DataProperty("port")]
		public int? Port
		{
			get { return _port; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_port = value;
			}
		}

		[DataProperty("path")]
		public string Path
		{
			get { return _path; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_path = value;
			}
		}

		[DataProperty("priority")]
		public int? Priority
		{
			get { return _priority; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_priority = value;
			}
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public RouteUri()
			: base()
		{
		}
	}
}
