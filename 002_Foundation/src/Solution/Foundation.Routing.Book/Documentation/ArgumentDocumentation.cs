using Foundation.Documentation;
using Foundation.Serialization;
using Foundation.Serialization.Documentation;

namespace Foundation.Routing.Documentation
{
    [DataObject]
    public class ArgumentDocumentation : IArgumentDocumentation
    {
        private string _name;

        private IMessageDefinitionReference _definition;

        private bool _required;

        private bool _patchable;

        private string _title;

        private string _description;

        private object _exampleValue;

        private IDocumentAttributeCollection _attributes;

        private IDocumentSectionCollection _sections;

        [DataProperty("name")]
        public string Name
        {
            set
            {
            }
        }

        [DataProperty("definition")]
        public IMessageDefinitionReference Definition
        {
            set
            {
            }
        }

        [DataProperty("required")]
        public bool Required
        {
            set
            {
            }
        }

        [DataProperty("patchable")]
        public bool Patchable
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

        [DataProperty("example_value")]
        public object ExampleValue
        {
            set
            {
            }
        }

        [DataProperty("attributes")]
        public IDocumentAttributeCollection Attributes
        {
            set
            {
            }
        }

        [DataProperty("sections")]
        public IDocumentSectionCollection Sections
        {
            set
            {
            }
        }
    }
}
