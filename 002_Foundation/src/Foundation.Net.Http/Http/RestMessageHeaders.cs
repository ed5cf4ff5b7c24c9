using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;

using Foundation.Serialization;

namespace Foundation.Http
{
    [DataObject("message_headers")]
    public class RestMessageHeaders : ICustomDictionarySerialization
    {
        #region [ Members ]

        private Dictionary<string, string> _headers;
        private Boolean _validateHeaders;
        #endregion

        #region [ IDictionaryDeserialization Implementation ]

        #region [ Methods ]
        void IDictionaryDeserialization.AppendFromDeserialization(MapDeserializationOptions options, string key, object value)
        {
            string setValue;
            if (value == null) setValue = null;
            else if (value is byte[]) setValue = System.Text.Encoding.UTF8.GetString(value as byte[]);
            else if (value is MemoryStream) setValue = System.Text.Encoding.UTF8.GetString((value as MemoryStream).ToArray());
            else setValue = value.ToString();

            SetValue(key, setValue);
        }
        #endregion

        #endregion

        public void SetValue(string name, string value)
        {
            return;
        }
        #region [ Properties ]

        [DataProperty("validate_headers")]
        public Boolean ValidateHeaders { get { return _validateHeaders; } set { _validateHeaders = value; } }

        public string Accept { set { } }

        public string AcceptCharset { set { } }

        public string AcceptEncoding { set { } }

        public string AcceptLanguage { set { } }

        public string Authorization {  set { } }

        public string UserAgent { set { } }

        public string Referer { set { } }

        public string Via { set { } }

        public string Forwarded { set { } }

        public string ForwardedFor { set { } }

        public string ForwardedHost { set { } }

        public string ForwardedProto { set { } }

        #endregion
        #region [ Public Methods ]

        public virtual void ApplyTo(HttpClient client, HttpRequestMessage message)
        {
            return;
        }
        public virtual void SetHeader(HttpClient client, HttpRequestMessage message, string name, string value)
        {
            return;
        }
        #endregion
    }
}
