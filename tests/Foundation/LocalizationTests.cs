using System.IO;
using Foundation.Localization;
using Xunit;

namespace FoundationTests
{
    public class LocalizationTests
    {
        static void Resx(string path, params (string Name, string Value)[] values)
        {
            var data = "";
            foreach (var (name, value) in values) data += $"<data name=\"{name}\" xml:space=\"preserve\"><value>{value}</value></data>";
            File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?><root>" + data + "</root>");
        }

        [Fact]
        public void CatalogFindsCultureValueAndFallsBackToParentThenInvariant()
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            try
            {
                Resx(Path.Combine(root, "Strings.resx"), ("Hello", "Hello"), ("Bye", "Goodbye"));
                Resx(Path.Combine(root, "Strings.fr.resx"), ("Hello", "Bonjour"));
                Directory.CreateDirectory(Path.Combine(root, "de"));
                Resx(Path.Combine(root, "de", "Strings.resx"), ("Hello", "Hallo"));
                var catalog = new DirectoryBasedResourceCatalog
                {
                    RootDirectory = root,
                    Directories = new ResourceDirectoryCollection { new ResourceDirectory(), new ResourceDirectory { Path = "de", Culture = "de" } }
                };

                Assert.Equal("Bonjour", catalog["Strings", "Hello", "fr"]);
                Assert.Equal("Bonjour", catalog.Get("Strings", "Hello", "fr-CA"));
                Assert.Equal("Goodbye", catalog["Strings", "Bye", "fr-CA"]);
                Assert.Equal("Hallo", catalog["Strings"]["Hello", "de-AT"]);
                Assert.Equal("Hello", catalog["Strings", "Hello", "es"]);
                Assert.Null(catalog["Strings", "Missing", "fr"]);
            }
            finally { Directory.Delete(root, true); }
        }
    }
}
