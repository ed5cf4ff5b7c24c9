/*
 * Base for a tree of configuration sections addressed by '/'-separated paths. Set and Insert walk
 * the path one segment at a time through TryLocalSection and hand the rest of the path to the
 * child they find. When a segment is missing, they fall back to SetLocal on the current section.
 * Subclasses supply lookup, storage, copying and read-only handling. WriteOverflowMap and
 * WriteOverflowList stream plain nested dictionaries and object lists through an
 * IConfigurationWriter.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Foundation.Linq.Expressions.Converters;
using Foundation.Serialization;

namespace Foundation.Configuration
{
    [DataObject("configuration_section", DefaultDictionary = typeof(ConfigurationDictionary), DefaultCollection = typeof(ConfigurationCollection))]
    public abstract partial class ConfigurationSection : IConfigurationSection, IConfigurationWriter
    {
        /// <summary>
        /// Read-only state is just a flag here: IsReadOnly reads and writes it with no checks, and
        /// MakeReadOnly is left to subclasses.
        /// </summary>
        private bool _readOnly;
        private bool _deferReadOnly;

        public DateTime? LastModified { get; protected set; }

        public bool IsReadOnly
        {
            get => _readOnly;
            set => _readOnly = value;
        }

        public abstract object GetLocalValue();
        
        public abstract ConfigurationSectionType SectionType { get; }
        public abstract Type ValueType { get; }

        /// <summary>
        /// Returns the found section's own value through GetLocalValue, not the section itself, or
        /// defaultValue when TryLocalSection finds nothing.
        /// </summary>
        public virtual object this[string path, int startIndex = 0, object defaultValue = null]
        {
            get
            {
                IConfigurationSection local;

                return TryLocalSection(path, out local) ? local.GetLocalValue() : defaultValue;
            }
        }

        public void DeferReadOnly(bool shouldDefer)
        {
            _deferReadOnly = shouldDefer;
        }

        public abstract IConfigurationSection Copy();

        public abstract void MakeReadOnly();

        public abstract bool TryLocalSection(string path, out IConfigurationSection section);

        public virtual void Set(string path, IConfigurationSection value, PathExists exists = PathExists.Optional)
        {
            Set(path, 0, value, exists);
        }

        public virtual void Set(string path, int startIndex, IConfigurationSection value, PathExists exists = PathExists.Optional)
        {
            // Only the first '/' at or after startIndex splits the path; with no separator, the
            // whole path is a key of this section.
            int firstSep = path.IndexOf('/', startIndex);

            if (firstSep < 0)
            {
                SetLocal(path, value, exists);
            }
            else
            {
                // For "a/b/c" this gives local "a" and remainder "b/c", which the child section
                // then splits from index 0 by the same rule.
                var local = path.Substring(0, firstSep);
                var remainder = path.Substring(local.Length + 1);

                IConfigurationSection nested;

                if(TryLocalSection(local, out nested))
                {
                    nested.Set(remainder, value, exists);
                }
                else
                {
                    // No child exists for the first segment, so the full, unsplit path goes to
                    // this section's SetLocal with the mode changed as below: for example,
                    // Optional and Combine become All, and Fail becomes Whatever; a value outside
                    // the enum throws ArgumentOutOfRangeException.
                    switch (exists)
                    {
                        case PathExists.Optional:
                            SetLocal(path, value, PathExists.All);
                            break;

                        case PathExists.Whatever:
                            SetLocal(path, value, PathExists.Fail);
                            break;

                        case PathExists.All:
                            SetLocal(path, value, PathExists.Replace);
                            break;

                        case PathExists.None:
                            SetLocal(path, value, PathExists.Ignore);
                            break;

                        case PathExists.Replace:
                            SetLocal(path, value, PathExists.None);
                            break;

                        case PathExists.Combine:
                            SetLocal(path, value, PathExists.All);
                            break;

                        case PathExists.Fail:
                            SetLocal(path, value, PathExists.Whatever);
                            break;

                        case PathExists.Ignore:
                            SetLocal(path, value, PathExists.None);
                            break;

                        default:
                            throw new ArgumentOutOfRangeException(nameof(exists), exists, null);
                    }
                }    
            }
        }

        public virtual partial void SetLocal(string path, IConfigurationSection value, PathExists exists = PathExists.Optional);

        public virtual void Insert(string path, IConfigurationSection value, int? index = null)
        {
            Insert(path, 0, value, index);
        }

        public virtual void Insert(string path, int startIndex, IConfigurationSection value, int? index = null)
        {
            int firstSep = path.IndexOf('/', startIndex);

            if (firstSep < 0)
            {
                // The indexer yields the stored section's GetLocalValue, so an existing entry is
                // reused only when that value is itself an IConfigurationSection. Otherwise,
                // including when the key is missing, a new ConfigurationCollection is passed to
                // SetLocal under the key and receives the insert.
                var section = this[path, 0, null] as IConfigurationSection;

                if (section == null)
                {
                    section = new ConfigurationCollection();

                    SetLocal(path, section);
                }

                section.Insert(value, index);
            }
            else
            {
                var local = path.Substring(0, firstSep);

                IConfigurationSection nested;

                if (TryLocalSection(local, out nested))
                {
                    nested.Insert(path.Substring(local.Length + 1), value, index);
                }
                else
                {
                    // With the first segment missing, value is handed to SetLocal under the full
                    // path with the default mode, rather than being inserted into a new
                    // collection.
                    SetLocal(path, value);
                }
            }
        }

        public abstract void Insert(IConfigurationSection value, int? index = null);

        public abstract bool RemoveLocal(string path);

        /// <summary>
        /// Writes an unnamed object typed "dictionary" with one field per key in the map's
        /// enumeration order; nested dictionaries and IEnumerable&lt;object&gt; values recurse, and
        /// anything else goes to WriteValue.
        /// </summary>
        public static void WriteOverflowMap(IConfigurationWriter writer, IDictionary<string, object> map)
        {
            writer.WriteObjectStart(null);
            writer.SetType("dictionary");

            foreach (var pair in map)
            {
                writer.WriteField(pair.Key);

                var valueAsDictionary = pair.Value as IDictionary<string, object>;

                if (valueAsDictionary != null)
                {
                    WriteOverflowMap(writer, valueAsDictionary);
                }
                else if(pair.Value is IEnumerable<object>)
                {
                    WriteOverflowList(writer, (IEnumerable<object>)pair.Value);
                }
                else
                {
                    writer.WriteValue(pair.Value);
                }
            }

            writer.WriteObjectEnd();
        }

        /// <summary>
        /// Mirrors WriteOverflowMap for a sequence: an unnamed collection whose elements are
        /// written in order by the same three-way choice, so maps and lists may nest inside each
        /// other to any depth.
        /// </summary>
        public static void WriteOverflowList(IConfigurationWriter writer, IEnumerable<object> list)
        {
            writer.WriteCollectionStart(null);

            foreach (var value in list)
            {
                var valueAsDictionary = value as IDictionary<string, object>;

                if (valueAsDictionary != null)
                {
                    WriteOverflowMap(writer, valueAsDictionary);
                }
                else if (value is IEnumerable<object>)
                {
                    WriteOverflowList(writer, (IEnumerable<object>) value);
                }
                else
                {
                    writer.WriteValue(value);
                }
            }

            writer.WriteCollectionEnd();
        }

    }
}
