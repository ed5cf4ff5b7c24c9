/*
 * Maps version strings to loaders for one package name and holds an optional default loader.
 */
using System;
using System.Collections.Generic;

namespace Foundation.Packaging
{
	internal partial class ServicePackageVersionManager
	{
		private Dictionary<string, IPackageAssemblyLoader> _versions;
		private IPackageAssemblyLoader _default;

		internal IPackageAssemblyLoader Default { set => _default = value; }

		public void Add(string version, IPackageAssemblyLoader loader)
		{
			if (_versions == null)
			{
				_versions = new Dictionary<string, IPackageAssemblyLoader>();
			}

			if (loader != null)
			{
				if (loader.Name != null)
				{
					// A missing version is taken from the loader's assembly name, and adding the
					// same version again replaces the earlier loader.
					version = version ?? loader.Name.Version.ToString();
				}
			}

			_versions[version] = loader;
		}
	}
}
