/*
 * Leaf section holding a single object. It has no children, so both child operations throw
 * InvalidOperationException. Its content can be replaced only until MakeReadOnly. Freezing also
 * tries to turn the content into its string form, so after a successful conversion ValueType
 * reports string.
 */
using System;
using Foundation.Linq.Expressions.Converters;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    [DataObject("configuration_section")]
    public partial class ConfigurationValue : ConfigurationSection
    {
        private object _content;

        public ConfigurationValue()
        {
        }

        public ConfigurationValue(object value)
        {
            _content = value;
        }
        public override ConfigurationSectionType SectionType => ConfigurationSectionType.Value;

        public override Type ValueType => _content == null ? null : _content.GetType();

        public override void MakeReadOnly()
        {
            if (_content != null)
            {
                // If the converter returns null, the original object is kept unchanged.
                var completelyConverted = ObjectConverter.ConvertToString(_content);

                if (completelyConverted != null)
                {
                    _content = completelyConverted;
                }
            }

            IsReadOnly = true;
        }

        public void SetValue(object value)
        {
            // Writes are rejected once the value is frozen.
            if (IsReadOnly)
                throw new NotSupportedException();

            _content = value;
        }

        public override void SetLocal(string path, IConfigurationSection value, PathExists exists = PathExists.Optional)
        {
            throw new InvalidOperationException();
        }

        public override void Insert(IConfigurationSection value, int? index = null)
        {
            throw new InvalidOperationException();
        }
    }
}
