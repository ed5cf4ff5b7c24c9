using System.IO;
using Foundation.Data;
using Foundation.Documentation;
using Xunit;

namespace FoundationTests
{
    public class DocumentationTests
    {
        [Fact]
        public void ProviderFindsMembersByTheirDocumentationIds()
        {
            var root = Directory.CreateTempSubdirectory().FullName;
            try
            {
                File.WriteAllText(Path.Combine(root, typeof(Query).Assembly.GetName().Name + ".xml"), @"<doc><members>
<member name=""T:Foundation.Data.Query""><summary>Manages a
   command.</summary></member>
<member name=""M:Foundation.Data.Query.Add(System.Data.IDataParameter)""><param name=""parameter"">The <b>parameter</b>.</param></member>
<member name=""F:Foundation.Data.DataIterationStatement.Break""><summary>Stops reading.</summary></member>
</members></doc>");
                var provider = new DocumentationProvider(root);

                Assert.Equal("Manages a command.", provider.GetDocumentation(typeof(Query))[0].Text);
                var param = provider.GetDocumentation(typeof(Query).GetMethod("Add"))[0];
                Assert.Equal(("param", "parameter", "The parameter.", "b"), (param.Type, param.Attributes.Get("name"), param.Text, param.Sections[0].Type));
                Assert.Equal("Stops reading.", provider.GetEnumDocumentation(typeof(DataIterationStatement), "Break")[0].Text);
                Assert.Null(provider.GetDocumentation(typeof(Query).GetMethod("ExecuteNonQuery")));
            }
            finally { Directory.Delete(root, true); }
        }
    }
}
