using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Foundation.Documentation
{
	public partial class DocumentationProvider : IDocumentationProvider
	{
		private static IDocumentationProvider _default;
		private readonly Dictionary<Assembly, IDocumentationProvider> _assemblies;
		private readonly object _syncRoot;
		private string _directory;



		public static IDocumentationProvider Default { get { return _default; } [MethodImpl(MethodImplOptions.NoInlining)] set { _default = value; } }
		


		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentationProvider()
		{
			_assemblies = new Dictionary<Assembly, IDocumentationProvider>(); _syncRoot = new object();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="DocumentationProvider"/> class.
		/// </summary>
		/// <param name="directory">The directory to search all documentation files.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DocumentationProvider(string directory)
		{
			_assemblies = new Dictionary<Assembly, IDocumentationProvider>(); _syncRoot = new object(); _directory = directory;
		}

		/// <summary>
		/// Gets the directory path for search IoC documentation.
		/// </summary>
		public string Directory { get { return _directory; } [MethodImpl(MethodImplOptions.NoInlining)] protected set { _directory = value; } }
	}
}
