/*
 * Describes one directory that the catalog scans. Each setter ignores null and keeps the previous
 * value.
 */
using System.IO;

using Foundation.Serialization;

namespace Foundation.Localization
{
    [DataObject("directory")]
    public class ResourceDirectory
    {
        #region Properties

        [DataProperty("path")]
        public string Path
        {
            get { return __path; }
            set { __path = value ?? __path; }
        }
        string __path;

        /// <summary>
        /// Null means the culture is taken from each file's name; otherwise every file found here
        /// is loaded under this culture.
        /// </summary>
        [DataProperty("culture")]
        public string Culture
        {
            get { return __culture; }
            set { __culture = value ?? __culture; }
        }
        string __culture;

        /// <summary>
        /// Null makes the catalog search only the top directory.
        /// </summary>
        [DataProperty("search_options")]
        public SearchOption? SearchOptions
        {
            get { return __searchOptions; }
            set { __searchOptions = value ?? __searchOptions; }
        }
        SearchOption? __searchOptions;

        #endregion
    }
}
