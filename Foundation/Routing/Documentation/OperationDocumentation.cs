/*
 * Serializable description of one API operation under the data object name
 * operation_documentation. It combines the operation's id, title and description, the paths that
 * reach it, a proxy flag, the response message definition, its arguments and free-form
 * documentation sections. Every property only stores what it is given; nothing here fills in
 * defaults or checks that paths and arguments agree.
 */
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

        /// <summary>
        /// The collections start null and are not created here, so callers that add entries must
        /// assign a collection first.
        /// </summary>
        private IApiPathCollection _paths;

        /// <summary>
        /// Nullable and serialized under the key proxy, so an operation can be marked as a proxy,
        /// marked as not a proxy, or left unstated.
        /// </summary>
        private bool? _isProxy;

        /// <summary>
        /// Holds a reference to the definition of the message the operation returns, not the
        /// definition itself.
        /// </summary>
        private IMessageDefinitionReference _responseDefinition;

        private IArgumentDocumentationCollection _arguments;

        private IDocumentSectionCollection _documentation;

        [DataProperty("id")]
        public string Id
        {
            get { return _id; }
            set
            {
                _id = value;
            }
        }

        [DataProperty("title")]
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
            }
        }

        [DataProperty("description")]
        public string Description
        {
            get { return _description; }
            set
            {
                _description = value;
            }
        }

        [DataProperty("paths")]
        public IApiPathCollection Paths
        {
            get { return _paths; }
            set
            {
                _paths = value;
            }
        }

        [DataProperty("proxy")]
        public bool? IsProxy
        {
            get { return _isProxy; }
            set
            {
                _isProxy = value;
            }
        }

        [DataProperty("response_definition")]
        public IMessageDefinitionReference ResponseDefinition
        {
            get { return _responseDefinition; }
            set
            {
                _responseDefinition = value;
            }
        }

        [DataProperty("arguments")]
        public IArgumentDocumentationCollection Arguments
        {
            get { return _arguments; }
            set
            {
                _arguments = value;
            }
        }

        [DataProperty("documentation")]
        public IDocumentSectionCollection Documentation
        {
            get { return _documentation; }
            set
            {
                _documentation = value;
            }
        }
    }
}
