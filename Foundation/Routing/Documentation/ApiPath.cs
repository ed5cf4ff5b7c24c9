/*
 * Serializable record of one address at which an operation can be reached, stored as the data
 * object api_path with scheme, host, port, path and verb under the keys named on each property.
 * Each property is a plain field-backed value with no checking, so any string, including null, is
 * kept as given.
 */
using Foundation.Serialization;

namespace Foundation.Routing.Documentation
{
    [DataObject("api_path")]
    public class ApiPath : IApiPath
    {
        private string _scheme;

        private string _host;

        /// <summary>
        /// Nullable, so a path with no explicit port can be told apart from one set to a number.
        /// </summary>
        private int? _port;

        private string _path;

        private string _verb;

        [DataProperty("scheme")]
        public string Scheme
        {
            get { return _scheme; }
            set
            {
                _scheme = value;
            }
        }

        [DataProperty("host")]
        public string Host
        {
            get { return _host; }
            set
            {
                _host = value;
            }
        }

        [DataProperty("port")]
        public int? Port
        {
            get { return _port; }
            set
            {
                _port = value;
            }
        }

        [DataProperty("path")]
        public string Path
        {
            get { return _path; }
            set
            {
                _path = value;
            }
        }

        [DataProperty("verb")]
        public string Verb
        {
            get { return _verb; }
            set
            {
                _verb = value;
            }
        }
    }
}
