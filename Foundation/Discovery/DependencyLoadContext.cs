using System.Runtime.CompilerServices;
using System.Threading;

namespace Foundation.Discovery
{
	public partial class DependencyLoadContext : ISharedDependencyLoadContext
	{
		private static AsyncLocal<IDependencyLoadContext> _asyncLocal = new AsyncLocal<IDependencyLoadContext>();
		private IDependencySource _container;
		private IDiscoveryLoadContext _discovery;



		/// <summary>
		/// Gets the singleton instance of the <see cref="IDependencyLoadContext"/>.
		/// </summary>
		public static IDependencyLoadContext Local { get { return _asyncLocal.Value; } [MethodImpl(MethodImplOptions.NoInlining)] set { _asyncLocal.Value = value; } }



		/// <summary>
		/// Gets a collection for storing, and fetching object instances.
		/// </summary>
		public IDependencySource Container { get { return _container; } [MethodImpl(MethodImplOptions.NoInlining)] set { _container = value; } }

		/// <summary>
		/// Gets an interface that allows the context to locate IoC container and other discoverable assembly variables.
		/// </summary>
		public IDiscoveryLoadContext Discovery { get { return _discovery; } [MethodImpl(MethodImplOptions.NoInlining)] set { _discovery = value; } }
	}
}
