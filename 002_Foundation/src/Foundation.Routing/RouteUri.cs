using Foundation.Serialization;
using System.Runtime.CompilerServices;

namespace Foundation.Routing
{
	[DataObject("route_uri")]
	public class RouteUri
		: IRouteUri
	{
		private string _scheme;
		private string _host;
		private int? _port;
		private string _path;
		private int? _priority;

		[DataProperty("scheme")]
		public string Scheme
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_scheme = value;
			}
		}

		[DataProperty("host")]
		public string Host
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_host = value;
			}
		}

		[DataProperty("port")]
		public int? Port
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_port = value;
			}
		}

		[DataProperty("path")]
		public string Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_path = value;
			}
		}

		[DataProperty("priority")]
		public int? Priority
		{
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
