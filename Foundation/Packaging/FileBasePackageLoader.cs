/*
 * Describes a package assembly by its file path, with an assembly name that is either supplied or
 * read from the file's metadata.
 */
using System.Collections.Concurrent;
using System.Reflection;

namespace Foundation.Packaging
{
    public partial class FileBasePackageLoader : IPackageAssemblyLoader
    {
        private ConcurrentDictionary<IAssemblyLoadContext, Assembly> _loaded;

        public FileBasePackageLoader(string path, AssemblyName name = null)
        {
            // A supplied name means the file is never opened; if no name is given and the file
            // does not exist, Name stays null.
            Name = name ?? (System.IO.File.Exists(path) ? AssemblyName.GetAssemblyName(path) : null);
            Path = path;
        }

        public AssemblyName Name { get; private set; }
        public string Path { get; private set; }
    }
}
