/*
 * Holds configuration sections in a string-keyed dictionary, but every key this code adds is the
 * entry's decimal position ("0", "1", ...). That makes it an append-only list. SetLocal takes the
 * same appending shortcut as the collection type, and Insert accepts only an append. Deserialized
 * entries are stored under generated positional keys, after a check that their section type agrees
 * with the existing non-value children. MakeReadOnly freezes the unfrozen children first and then
 * the dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    [DataObject("configuration_section")]
    public partial class ConfigurationDictionary : ConfigurationSection, IEnumerable<KeyValuePair<string, IConfigurationSection>>, ICustomDictionarySerialization, IDictionaryDeserialization, IDictionarySerialization
    {
        private Dictionary<string, IConfigurationSection> _sections;

        public ConfigurationDictionary()
        {
            _sections = new Dictionary<string, IConfigurationSection>();
        }
        
        public override ConfigurationSectionType SectionType => ConfigurationSectionType.Dictionary;
        public override Type ValueType => null;

        public override void MakeReadOnly()
        {
            foreach (var section in _sections.Where(p => !p.Value.IsReadOnly))
            {
                section.Value.MakeReadOnly();
            }

            IsReadOnly = true;
        }

        public override void SetLocal(string path, IConfigurationSection value, PathExists exists = PathExists.Optional)
        {
            if(IsReadOnly == false && value.IsEmpty())
            {
                int index = -1;
                // Only an empty section addressed at the next position is appended here; with keys
                // "0" and "1", index 2 qualifies. Everything else, including a read-only
                // dictionary, falls through to the base class.
                if (IsIndexPath(path, out index) && index == _sections.Count)
                {
                    Insert(value);

                    OnModified();

                    return;
                }
            }

            base.SetLocal(path, value, exists);
        }

        public override void Insert(IConfigurationSection value, int? index = null)
        {
            // The key comes from Count, so with two entries the new key is "2". Any index other
            // than the append position throws NotSupportedException, because keyed entries cannot
            // be shifted.
            if (index == null || index.Value == _sections.Count)
                _sections.Add(_sections.Count.ToString(), value);
            else
                throw new NotSupportedException();

            OnModified();
        }

        IEnumerator<KeyValuePair<string, object>> IDictionarySerialization.GetEnumerator()
        {
            foreach (var pair in _sections)
            {
                yield return new KeyValuePair<string, object>(pair.Key, pair.Value);
            }
        }

        void IDictionaryDeserialization.AppendFromDeserialization(MapDeserializationOptions options, string key, object value)
        {
            // Finds the first child that is not a plain value. Once such a child exists, every
            // later item must have that child's section type, values included; adding a value or a
            // collection next to a dictionary child fails.
            var last = _sections.FirstOrDefault(p => p.Value.SectionType != ConfigurationSectionType.Value);

            if(last.Value != null && last.Value.SectionType != ((IConfigurationSection)value).SectionType)
                throw new SerializationFormatException($"Cannot combine {value.GetType()} with {last.Value.GetType()}, they have conflicting section types.");
            
            // The incoming key is ignored and a positional key is used instead; unlike Insert,
            // this path does not call OnModified.
            _sections.Add(_sections.Count.ToString(), (IConfigurationSection)value);
        }
    }
}
