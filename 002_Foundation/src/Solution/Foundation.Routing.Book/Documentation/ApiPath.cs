using Foundation.Serialization;

namespace Foundation.Routing.Documentation
{
    [DataObject("api_path")]
    public class ApiPath : IApiPath
    {
        private string _scheme;

        private string _host;

        private int? _port;

        private string _path;

        private string _verb;

        [DataProperty("scheme")]
        public string Scheme
        {
            set
            {
            }
        }

        [DataProperty("host")]
        public string Host
        {
            set
            {
            }
        }

        [DataProperty("port")]
        public int? Port
        {
            set
            {
            }
        }

        [DataProperty("path")]
        public string Path
        {
            set
            {
            }
        }

        [DataProperty("verb")]
        public string Verb
        {
            set
            {
            }
        }
    }
}
