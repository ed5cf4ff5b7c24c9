/*
 * Builds a tree of nested string-keyed dictionaries, lists and plain values inside a
 * RequestProperties node. Merge folds incoming dictionaries and lists into the tree. Set and
 * Insert walk a slash-separated path one segment per call, each time creating a fresh writer that
 * wraps the child node, which the indexer on RequestProperties resolves. Segments written as
 * {{pattern}} are keyed by the string form of a Regex built from the pattern, and a Type given as
 * the value there is replaced by a new instance. Merge, Set and Insert first check the content's
 * HasLoaded flag.
 */
namespace Foundation.Routing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public partial class RequestContentWriter : IRequestContentWriter
    {
        /// <summary>
        /// The content is only read for HasLoaded and handed on to child writers, while _properties
        /// is the node this writer changes through its internal fields.
        /// </summary>
        private readonly IRequestContent _content;
        private readonly RequestProperties _properties;

        public RequestContentWriter(IRequestContent content, RequestProperties properties)
        {
            _content = content;
            _properties = properties;
        }
        public void Merge(object value)
        {
            if (_content.HasLoaded)
            {
                ThrowOnLoaded();
            }

            // Dictionaries merge key by key and lists index by index. Any other value, null
            // included, replaces only the scalar _value and leaves _dictionary and _list alone.
            switch (value)
            {
                case IDictionary<string, object> dictionary:
                    MergeDictionary(dictionary);
                    break;
                case IList<object> list:
                    MergeList(list);
                    break;
                default:
                    _properties._value = value;
                    break;
            }
        }

        private void MergeDictionary(IDictionary<string, object> dictionary)
        {
            // The dictionary is created lazily on the first merge.
            var target = _properties._dictionary ?? (_properties._dictionary = new Dictionary<string, object>());

            foreach (var pair in dictionary)
            {
                // An existing non-null entry is overwritten unless the incoming value is a list,
                // which is then merged into the existing value through a child writer. Missing or
                // null entries are simply assigned.
                if (target.TryGetValue(pair.Key, out var targetValue) && targetValue != null)
                {
                    if (pair.Value is IList<object> list)
                    {
                        // Example: with existing {"a":[1]}, merging {"a":[2,3]} gives [2,3],
                        // because list merging writes by index.
                        var listWriter = new RequestContentWriter(_content, new RequestProperties(targetValue));
                        listWriter.MergeList(list);
                    }
                    else
                    {
                        target[pair.Key] = pair.Value;
                    }
                }
                else
                {
                    target[pair.Key] = pair.Value;
                }
            }
        }

        private void MergeList(IList<object> list)
        {
            var target = _properties._list ?? (_properties._list = new List<object>());
            // Positions past the current end are padded with empty RequestProperties placeholders
            // before they are overwritten.
            var funcAdd = new Func<object>(() => new RequestProperties());

            // Grows the target until index is valid. For example, with Count 1 and index 3 it
            // appends placeholders at positions 1, 2 and 3.
            void FillListToTargetIndex(int index)
            {
                if (index >= target.Count)
                {
                    for (var i = target.Count; i <= index; i++)
                    {
                        target.Add(funcAdd());
                    }
                }
            }

            for (var i = 0; i < list.Count; i++)
            {
                FillListToTargetIndex(i);
                var targetValue = target[i];

                // A nested incoming list is merged recursively into the element at the same index.
                if (list[i] is IList<object> listReplace)
                {
                    new RequestContentWriter(_content, new RequestProperties(targetValue)).MergeList(listReplace);
                }
                else if (!(targetValue is IList<object> listTarget))
                {
                    target[i] = list[i];
                }
                else
                {
                    listTarget.Add(list[i]);
                }
            }
        }

        /// <summary>
        /// Starts the walk at the first character of the path.
        /// </summary>
        public void Set(string path, object value) => Set(path, 0, value);

        public void Set(string path, int pathStart, object value)
        {
            if (_content.HasLoaded)
            {
                ThrowOnLoaded();
            }

            var continueFrom = pathStart;

            // The break after the switch ends the loop after one pass. Each call therefore handles
            // only the segment that starts at pathStart, and recursion handles the deeper
            // segments. A pathStart at or past the end does nothing.
            for (var i = continueFrom; i < path.Length; i++)
            {
                var current = path[i];

                switch (current)
                {
                    // A slash is skipped by recursing from the next character, so "/a" is handled
                    // as "a".
                    case '/':
                        continueFrom = i + 1;
                        Set(path, continueFrom, value);
                        break;
                    // Double-brace segment: the pattern runs from after "{{" to the first
                    // following '}'. Only a '/' directly after that brace continues into a nested
                    // dictionary.
                    case var parameter when parameter == '{' && path.Length > i + 1 && path[i + 1] == '{':
                        const RegexOptions regexOptions = RegexOptions.None;
                        Regex regex;
                        var indexOf = path.IndexOf('}', i + 2);

                        TimeSpan regexMatchTimeout;
                        try
                        {
                            // The match timeout comes from the REGEX_DEFAULT_MATCH_TIMEOUT
                            // AppContext entry when it holds a TimeSpan, and is infinite
                            // otherwise. Any exception while reading it also falls back to
                            // infinite.
                            regexMatchTimeout = AppContext.GetData("REGEX_DEFAULT_MATCH_TIMEOUT") is TimeSpan matchTimeout ? matchTimeout : Regex.InfiniteMatchTimeout;
                        }
                        catch
                        {
                            regexMatchTimeout = Regex.InfiniteMatchTimeout;
                        }

                        // With no closing brace, the rest of the path is the pattern. The node's
                        // dictionary is replaced by a one-entry dictionary. A Type value is turned
                        // into an instance through its parameterless constructor.
                        if (indexOf == -1)
                        {
                            regex = new Regex(path.Substring(i + 2), regexOptions, regexMatchTimeout);
                            _properties._dictionary = new Dictionary<string, object>()
                            {
                                {regex.ToString(), value is Type typeValue ? Activator.CreateInstance(typeValue) : value}
                            };
                            break;
                        }

                        regex = new Regex(path.Substring(i + 2, indexOf - i - 2), regexOptions, regexMatchTimeout);
                        // This replaces the dictionary rather than merging, so any earlier entries
                        // on this node are dropped. For "{{id}/x" the key "id" gets a new empty
                        // dictionary, and the walk continues at "x".
                        _properties._dictionary = new Dictionary<string, object>()
                        {
                            {regex.ToString(), indexOf + 1 == path.Length || path[indexOf + 1] != '/' ? (value is Type valueType ? Activator.CreateInstance(valueType) : value) : new Dictionary<string, object>()}
                        };

                        if (indexOf > i + 2)
                        {
                            continueFrom = i = indexOf;
                        }

                        // For "{{id}}" the character after the first '}' is another '}', so the
                        // value is stored under "id" and the walk stops.
                        if (indexOf + 1 == path.Length || path[indexOf + 1] != '/')
                        {
                            break;
                        }

                        // For a key without '/' or '{', the indexer returns the entry just added.
                        // The walk then resumes two characters past the brace, skipping "}/".
                        new RequestContentWriter(_content, new RequestProperties(_properties[regex.ToString(), 0])).Set(path, indexOf + 2, value);
                        break;
                    case var parameter when parameter == '{' && path.Length > i + 1 && path[i + 1] != '{':
                        // Single-brace segment: the indexer resolves the node starting just past
                        // '{', and the walk resumes after the next '}'.
                        new RequestContentWriter(_content, new RequestProperties(_properties[path, i + 1])).Set(path, path.IndexOf('}', i + 1) + 1, value);
                        break;
                    default:
                        // A plain segment runs up to the next '/' or the end of the path.
                        var segmentEnd = path.IndexOf('/', i + 1);
                        var segment = segmentEnd == -1 ? path.Substring(i) : path.Substring(i, segmentEnd - i);
                        var target = _properties._dictionary ?? (_properties._dictionary = new Dictionary<string, object>());

                        // The last segment always receives the value as given, with no Type
                        // instantiation. An intermediate segment gets a new dictionary only when
                        // its entry is missing or null, so entries already present there survive.
                        // Example: Set("a/b", 1) on an empty node yields {"a":{"b":1}}.
                        if (segmentEnd == -1 || !target.TryGetValue(segment, out var existing) || existing == null)
                        {
                            target[segment] = segmentEnd == -1 ? value : new Dictionary<string, object>();
                        }

                        if (segmentEnd > -1)
                        {
                            continueFrom = segmentEnd + 1;
                            // The indexer with pathStart 0 looks up the segment as a key, and a
                            // new writer on that entry continues after the '/'.
                            new RequestContentWriter(_content, new RequestProperties(_properties[segment, 0])).Set(path, continueFrom, value);
                        }

                        break;
                }

                break;
            }
        }

        /// <summary>
        /// "{{.}}" parses to the pattern ".", so without a path, values go into the list stored
        /// under the key "." of this node's dictionary.
        /// </summary>
        public void Insert(object value, int? index = default) => Insert("{{.}}", value, index);

        public void Insert(string path, object value, int? index = default) => Insert(path, 0, value, index);

        public void Insert(string path, int pathStart, object value, int? index = default)
        {
            if (_content.HasLoaded)
            {
                ThrowOnLoaded();
            }

            var continueFrom = pathStart;

            for (var i = continueFrom; i < path.Length; i++)
            {
                var current = path[i];

                switch (current)
                {
                    case '/':
                        continueFrom = i + 1;
                        Insert(path, continueFrom, value, index);
                        break;
                    // Unlike Set, Insert keeps existing entries: a final pattern adds to the list
                    // under its key, and an intermediate pattern adds a nested dictionary only
                    // when one is missing or null.
                    case var parameter when parameter == '{' && path.Length > i + 1 && path[i + 1] == '{':
                        const RegexOptions regexOptions = RegexOptions.None;
                        Regex regex;
                        Func<TimeSpan> funcRegexTimeout;
                        var indexOf = path.IndexOf('}', i + 2);

                        try
                        {
                            // The timeout is read each time the delegate runs, from the same
                            // AppContext entry that Set uses.
                            funcRegexTimeout = () => AppContext.GetData("REGEX_DEFAULT_MATCH_TIMEOUT") is TimeSpan matchTimeout ? matchTimeout : Regex.InfiniteMatchTimeout;
                        }
                        catch
                        {
                            funcRegexTimeout = () => Regex.InfiniteMatchTimeout;
                        }

                        if (indexOf == -1)
                        {
                            regex = new Regex(path.Substring(i + 2), regexOptions, funcRegexTimeout());
                            var target = _properties._dictionary ?? (_properties._dictionary = new Dictionary<string, object>());

                            // If the key already exists, Insert recurses with the key text as a
                            // fresh path, which the plain-segment branch then handles. The index
                            // is not passed along on this path.
                            if (target.TryGetValue(regex.ToString(), out _))
                            {
                                Insert(regex.ToString(), value);
                                break;
                            }

                            target.Add(regex.ToString(), value is Type targetType ? Activator.CreateInstance(targetType) : value);
                            break;
                        }

                        regex = new Regex(path.Substring(i + 2, indexOf - i - 2), regexOptions, funcRegexTimeout());
                        var collection = _properties._dictionary ?? (_properties._dictionary = new Dictionary<string, object>());

                        if (indexOf + 1 == path.Length || path[indexOf + 1] != '/')
                        {
                            // A non-list value under the key is replaced by a new list. Inserting
                            // at index, or appending when index is null, means that with ["a"],
                            // Insert("b") gives ["a","b"] and then Insert("c", 0) gives
                            // ["c","a","b"].
                            var items = collection.TryGetValue(regex.ToString(), out var existing) && existing is IList<object> list ? list : (IList<object>)(collection[regex.ToString()] = new List<object>());
                            items.Insert(index ?? items.Count, value is Type valueType ? Activator.CreateInstance(valueType) : value);
                        }
                        else if (!collection.TryGetValue(regex.ToString(), out var nested) || nested == null)
                        {
                            collection[regex.ToString()] = new Dictionary<string, object>();
                        }

                        // i is moved to the brace, but the loop still exits after the switch.
                        if (indexOf > i + 2)
                        {
                            continueFrom = i = indexOf;
                        }

                        if (indexOf + 1 == path.Length || path[indexOf + 1] != '/')
                        {
                            break;
                        }

                        new RequestContentWriter(_content, new RequestProperties(_properties[regex.ToString(), 0])).Insert(path, indexOf + 2, value, index);
                        break;
                    case var parameter when parameter == '{' && path.Length > i + 1 && path[i + 1] != '{':
                        // If no '}' follows, IndexOf returns -1, so the child walk restarts at
                        // offset 0.
                        new RequestContentWriter(_content, new RequestProperties(_properties[path, i + 1])).Insert(path, path.IndexOf('}', i + 1) + 1, value, index);
                        break;
                    default:
                        // The key is only the single character at i, not the whole segment, and
                        // the node's dictionary is replaced with one entry. For "ab/c" the key "a"
                        // gets a new dictionary, and a child writer on it continues from "c".
                        _properties._dictionary = new Dictionary<string, object>()
                        {
                            {path[i].ToString(), path.IndexOf('/', i + 1) == -1 ? (value is Type pathType ? Activator.CreateInstance(pathType) : value) : new Dictionary<string, object>()}
                        };

                        if (path.IndexOf('/', i + 1) > -1)
                        {
                            continueFrom = path.IndexOf('/', i + 1) + 1;
                            new RequestContentWriter(_content, new RequestProperties(_properties[path[i].ToString(), 0])).Insert(path, continueFrom, value, index);
                        }

                        break;
                }

                break;
            }
        }

        public void InsertRange(IEnumerable<object> values)
        {
            // Each value goes through Insert with no index, so list targets receive the values
            // appended in enumeration order.
            foreach (var value in values)
            {
                Insert(value);
            }
        }

        public void InsertRange(string path, IEnumerable<object> values)
        {
            foreach (var value in values)
            {
                Insert(path, value);
            }
        }

        public void InsertRange(string path, int pathStart, IEnumerable<object> values)
        {
            foreach (var value in values)
            {
                Insert(path, pathStart, value);
            }
        }

        public void RemoveAt(int removeIndex)
        {
            // Acts only on _list, which Merge's list path or a list passed to the
            // RequestProperties constructor fills. Set and Insert never fill it, and a
            // NullReferenceException is thrown when it is null.
            _properties._list.RemoveAt(removeIndex);
        }
    }
}
