/*
 * Wraps one node of a request content tree and exposes it as a scalar, a string-keyed dictionary
 * or a list. It resolves slash-separated paths through nested dictionaries. The path indexer
 * handles one segment, wraps the child in a new RequestProperties and recurses with the remaining
 * offset, which is how the writer finds nodes it has just created.
 */
namespace Foundation.Routing
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    public class RequestProperties : IRequestProperties
    {
        /// <summary>
        /// These fields are internal so the writer can change them directly. The value constructor
        /// points each of them at the same object wherever its type allows.
        /// </summary>
        internal object _value;
        internal IDictionary<string, object> _dictionary;
        internal IList<object> _list;

        public RequestProperties()
        {
        }

        /// <summary>
        /// For example, a List&lt;object&gt; argument sets _value and _list and leaves _dictionary
        /// null.
        /// </summary>
        public RequestProperties(object value)
        {
            _value = value;
            _dictionary = value as IDictionary<string, object>;
            _list = value as IList<object>;
        }

        /// <summary>
        /// Throws when no list is wrapped.
        /// </summary>
        public object this[int index] => _list[index];

        public object this[string path, int pathStart = 0]
        {
            get
            {
                // An offset exactly at the end of the path returns the wrapped value itself, which
                // ends the recursion.
                if (pathStart == path.Length)
                {
                    return _value;
                }

                for (var i = pathStart; i < path.Length; i++)
                {
                    var current = path[i];
                    var next = i == path.Length - 1 ? '\x0' : path[i + 1];

                    switch (current)
                    {
                        case '/':
                            // The first '/' ends the segment: its text is looked up, and the rest
                            // of the path resolves against that child, so "a/b" reads ["a"] and
                            // then ["b"]. A missing key throws KeyNotFoundException.
                            return new RequestProperties(_dictionary[path.Substring(pathStart, i - pathStart)])[path, i + 1];
                        case var _ when next == '\x0':
                            // Because this case comes before the brace check, any final character
                            // other than '/' ends the segment, so "ab" looks up "ab".
                            return _dictionary[path.Substring(pathStart, i - pathStart + 1)];
                        case '{':
                            var indexAfter = path.IndexOf('}', pathStart + 1);

                            // Double brace: the key is the text between "{{" and the next "}}",
                            // and resolution resumes three characters after the closing brace pair
                            // begins. For "{{id}}/x" the key is "id" and the walk resumes at "x".
                            // If the path ends right after "}}", the child's own value is
                            // returned.
                            if (next == '{')
                            {
                                if(AppContext.GetData("REGEX_DEFAULT_MATCH_TIMEOUT") is TimeSpan regexTimeoutValue && regexTimeoutValue.Ticks > 0)
                                {
                                    indexAfter = path.IndexOf("}}", i + 2, StringComparison.Ordinal);
                                    return new RequestProperties(_dictionary[path.Substring(i + 2, indexAfter - i - 2)])[path, Math.Min(indexAfter + 3, path.Length)];
                                }

                                indexAfter = path.IndexOf("}}", i + 2, StringComparison.Ordinal);


                                if (indexAfter == -1)
                                {
                                    throw new IndexOutOfRangeException("No control expression boundary for the '}' to terminate the expression.");
                                }

                                return new RequestProperties(_dictionary[path.Substring(i + 2, indexAfter - i - 2)])[path, Math.Min(indexAfter + 3, path.Length)];
                            }

                            // Single brace followed by '/' or the end: at offset 0 the key is the
                            // text between the braces. At a later offset the key is the whole path
                            // before the character preceding pathStart. Any other character after
                            // '}' moves scanning on.
                            switch (indexAfter + 1 < path.Length ? path[indexAfter + 1] : '\x0')
                            {
                                case '/':
                                    return pathStart == 0 ? new RequestProperties(_dictionary[path.Substring(pathStart + 1, indexAfter - i - 1)])[path, indexAfter + 2] : new RequestProperties(_dictionary[path.Substring(0, pathStart - 1)])[path, indexAfter + 2];
                                case '\x0':
                                    return pathStart == 0 ? _dictionary[path.Substring(pathStart + 1, indexAfter - pathStart - 1)] : new RequestProperties(_dictionary[path.Substring(0, pathStart - 1)])[path, indexAfter + 1];
                                default:
                                    continue;
                            }
                    }
                }

                // This line is reached only when pathStart is past the end of the path, since the
                // last character always returns from inside the loop.
                return null;
            }
        }

        public bool IsValue => _value != null;

        public bool IsDictionary => _dictionary != null;

        public bool IsCollection => _list != null;

        public int Count
        {
            get
            {
                // The count is based on _value alone: a dictionary or list reports its size, and
                // anything else, null included, counts as 1.
                switch (_value)
                {
                    case IDictionary dictionary:
                        return dictionary.Count;
                    case IList list:
                        return list.Count;
                    default:
                        return 1;
                }
            }
        }
    }
}
