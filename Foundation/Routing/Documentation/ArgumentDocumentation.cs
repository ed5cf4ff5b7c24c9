/*
 * Serializable description of one operation argument: its name, a reference to its message
 * definition, whether it is required or patchable, a title and description, an example value, and
 * attached document attributes and sections. Each property is a plain field-backed value with no
 * validation, and each is serialized under the key given on its DataProperty attribute.
 */
using Foundation.Documentation;
using Foundation.Serialization;
using Foundation.Serialization.Documentation;

namespace Foundation.Routing.Documentation
{
    /// <summary>
    /// Unlike the other documentation records here, the data object attribute gives no explicit
    /// name.
    /// </summary>
    [DataObject]
    public class ArgumentDocumentation : IArgumentDocumentation
    {
        private string _name;

        private IMessageDefinitionReference _definition;

        /// <summary>
        /// Both flags default to false, so an argument counts as optional and not patchable unless
        /// set.
        /// </summary>
        private bool _required;

        private bool _patchable;

        private string _title;

        private string _description;

        /// <summary>
        /// Typed as object so any example can be attached; it is stored and serialized as given
        /// under example_value.
        /// </summary>
        private object _exampleValue;

        /// <summary>
        /// Both collections stay null until assigned, so readers must handle a missing list.
        /// </summary>
        private IDocumentAttributeCollection _attributes;

        private IDocumentSectionCollection _sections;

        [DataProperty("name")]
        public string Name
        {
            get { return _name; }
            set
            {
                _name = value;
            }
        }

        [DataProperty("definition")]
        public IMessageDefinitionReference Definition
        {
            get { return _definition; }
            set
            {
                _definition = value;
            }
        }

        [DataProperty("required")]
        public bool Required
        {
            get { return _required; }
            set
            {
                _required = value;
            }
        }

        [DataProperty("patchable")]
        public bool Patchable
        {
            get { return _patchable; }
            set
            {
                _patchable = value;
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

        [DataProperty("example_value")]
        public object ExampleValue
        {
            get { return _exampleValue; }
            set
            {
                _exampleValue = value;
            }
        }

        [DataProperty("attributes")]
        public IDocumentAttributeCollection Attributes
        {
            get { return _attributes; }
            set
            {
                _attributes = value;
            }
        }

        [DataProperty("sections")]
        public IDocumentSectionCollection Sections
        {
            get { return _sections; }
            set
            {
                _sections = value;
            }
        }
    }
}
