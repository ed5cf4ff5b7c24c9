using Foundation.Documentation;
using Foundation.Serialization;
using Foundation.Serialization.Documentation;

namespace Foundation.Routing.Documentation
{
    [DataObject("operation_documentation")]
    public class OperationDocumentation : IOperationDocumentation
    {
        private string _id;

        private string _title;

        private string _description;

        private IApiPathCollection _paths;

        private bool? _isProxy;

        private IMessageDefinitionReference _responseDefinition;

        private IArgumentDocumentationCollection _arguments;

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

        [DataProperty("response_definition")]
        public IMessageDefinitionReference ResponseDefinition
        {
            set
            {
            }
        }

        [DataProperty("arguments")]
        public IArgumentDocumentationCollection Arguments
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
