/*
 * A configurable package manager, serialized with type "file", that hands lookups and context
 * changes to a ServicePackageSource. It also keeps the configured base path on its file
 * collection.
 */
using Foundation.Configuration;
using Foundation.Serialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Foundation.Packaging
{
    [DataObject("file", TypeField = "type")]
    public partial class FileBasedPackageManager : IServicePackageManager
    {
        private ServicePackageSource _packages;
        private FileBasedPackageCollection _loader;
        private string _basePath;

        public bool IsLocked { get; }
        public IConfigurationManager Configuration { get { return null; } set { } }
        [DataProperty("base_path")]
        public string BasePath { set { _basePath = value; if (_loader != null) _loader.BasePath = value; } }
        [DataProperty("load")]
        public FileBasedPackageCollection Files  { set { _loader = value; if (_loader != null && _basePath != null) _loader.BasePath = _basePath; } }

        public void ManagedBy(IServicePackageManager parent)
        {
            _packages.ManagedBy(parent);
        }

        public virtual void AssignDefaultContext(IAssemblyLoadContext context)
        {
            _packages?.AssignDefaultContext(context);
        }

        public async Task<IServicePackage> Find(IAssemblyLoadContext context, string name, string version)
        {
            return await _packages.Find(context, name, version);
        }

        /// <summary>
        /// Returns the source's successful result unchanged. Otherwise it returns an exception as a
        /// failed result instead of throwing it, with one line per source.
        /// </summary>
        public async Task<Try<IServicePackage>> FindOrDefault(IAssemblyLoadContext context, string name, string version)
        {
            var message = new List<string>();
            if (_packages != null)
            {
                var result = await _packages.FindOrDefault(context, name, version);

                if (result.IsSuccess)
                {
                    return result;
                }
                else
                {
                    // Only the first attempt's failure is reported, for example " - Source
                    // (core-1.0): <message>" when looking up core version 1.0.
                    message.Add($" - Source ({name}-{version}): " + result.Attempts.First().Failure.Message);
                }
            }
            return new Exception(string.Join("\r\n", message));
        }

    }
}
