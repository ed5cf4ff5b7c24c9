using System;
using System.IO;
using System.Linq;
using Foundation.Packaging;
using Xunit;

namespace FoundationTests
{
    public class PackagingTests
    {
        [Fact]
        public void PackageIsLoadedFromAFolderAndItsTypesFound()
        {
            var folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            var copy = Path.Combine(folder, "Enterprise.dll");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "Enterprise.dll"), copy);
            var files = new FileBasedPackageCollection();
            files.Load(copy);
            var manager = new ServicePackageManager { new FileBasedPackageManager(), new FileBasedPackageManager { Files = files } };
            var context = new StandardAssemblyLoadContext(new System.Runtime.Loader.AssemblyLoadContext("packages", true));

            var package = manager.LoadPackage(context, "Enterprise");
            var type = package.GetType("Enterprise.Serialization.DataRootAttribute");

            Assert.Equal(copy, type.Type.Assembly.Location);
            Assert.NotSame(typeof(Enterprise.Serialization.DataRootAttribute), type.Type);
            Assert.Single(manager.GetTypes(context, "Enterprise.Serialization.DataRootAttribute"));
        }

        [Fact]
        public void UnknownPackageOrTypeIsReported()
        {
            var manager = new FileBasedPackageManager();
            var context = new StandardAssemblyLoadContext();

            Assert.False(manager.TryLoadPackage(context, "Nowhere", out _));
            Assert.Throws<InvalidOperationException>(() => manager.LoadPackage(context, "Nowhere"));
            Assert.False(manager.FindOrDefault(context, "Nowhere", null).Result.IsSuccess);
        }
    }
}
