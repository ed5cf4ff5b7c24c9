/*
 * Holds configuration sections as an ordered list, so children are addressed by their position.
 * Sections are added through Insert, either directly or from deserialization, or through SetLocal
 * when the path names the next free index. Each of these routes marks the collection modified.
 * MakeReadOnly freezes the children before flagging the collection, and serialization enumerates
 * the children in list order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    [DataObject("configuration_section")]
    public partial class ConfigurationCollection : ConfigurationSection, IEnumerable<IConfigurationSection>, ICustomCollectionSerialization, ICollectionDeserialization
    {
        /// <summary>
        /// Children in insertion order; a child's list index is its position in index paths.
        /// </summary>
        private List<IConfigurationSection> _sections;

        public ConfigurationCollection()
        {
            _sections = new List<IConfigurationSection>();
        }

        public override ConfigurationSectionType SectionType => ConfigurationSectionType.Collection;
        public override Type ValueType => null;

        public override void MakeReadOnly()
        {
            // Children that are already frozen are skipped; the rest are frozen before this
            // collection flags itself read-only.
            foreach (var section in _sections.Where(p => !p.IsReadOnly))
            {
                section.MakeReadOnly();
            }

            IsReadOnly = true;
        }

        public override void SetLocal(string path, IConfigurationSection value, PathExists exists = PathExists.Optional)
        {
            int index;
            
            // Appending shortcut: only an empty section addressed at exactly Count is added here,
            // e.g. index 3 when 3 children exist; any other path, or a read-only collection, goes
            // to the base implementation.
            if (!IsReadOnly && value.IsEmpty() && IsIndexPath(path, out index) && index == _sections.Count)
            {
                Insert(value);

                OnModified();
            }
            else
            {
                base.SetLocal(path, value, exists);
            }
        }

        public override void Insert(IConfigurationSection value, int? index = null)
        {
            // An index past the end, e.g. 9 with 4 children, appends instead of throwing.
            if(index == null || index.Value >= _sections.Count)
                _sections.Add(value);
            else
                _sections.Insert(index.Value, value);

            OnModified();
        }

        IEnumerator<object> ICollectionSerialization.GetEnumerator()
        {
            foreach (var item in _sections)
            {
                yield return item;
            }
        }

        void ICollectionDeserialization.AppendFromDeserialization(MapDeserializationOptions options, object item)
        {
            // Deserialized items go through Insert, so each one raises OnModified.
            Insert((IConfigurationSection) item);
        }
    }
}
