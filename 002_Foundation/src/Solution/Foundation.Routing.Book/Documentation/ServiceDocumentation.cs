using Foundation.Documentation;
using Foundation.Serialization;

namespace Foundation.Routing.Documentation
{
    [DataObject]
    public class ServiceDocumentation : IServiceDocumentation
    {
        private string _id;

        private string _title;

        private string _description;

        private IApiPathCollection _paths;

        private bool? _isProxy;

        private IOperationDocumentationCollection _operations;

        private IDocumentSectionCollection _documentation;

        [DataProperty("id")]
        public string Id
        {
            set
            {
            }
        }

        [DataProperty("title")]
        public string Title
        {
            set
            {
            }
        }

        [DataProperty("description")]
        public string Description
        {
            set
            {
            }
        }

        [DataProperty("paths")]
        public IApiPathCollection Paths
        {
            set
            {
            }
        }

        [DataProperty("proxy")]
        public bool? IsProxy
        {
            set
            {
            }
        }

        [DataProperty("operations")]
        public IOperationDocumentationCollection Operations
        {
            set
            {
            }
        }

        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation
        {
            set
            {
            }
        }
    }
}
