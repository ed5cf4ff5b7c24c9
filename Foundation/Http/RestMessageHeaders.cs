/*
 * Gathers request header name/value pairs in a case-insensitive dictionary and copies them onto
 * outgoing HttpRequestMessage objects. Pairs arrive through the write-only properties, through
 * SetValue, or through map deserialization, which turns byte arrays and memory streams into UTF-8
 * text first. ApplyTo walks the stored pairs and passes each one to SetHeader, and ValidateHeaders
 * decides how strictly each header is added.
 */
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
    public partial class RestMessageHeaders : ICustomDictionarySerialization
    {
        #region [ Members ]

        /// <summary>
        /// Created on the first SetValue call and null until then, so ApplyTo adds nothing for a
        /// fresh instance.
        /// </summary>
        private Dictionary<string, string> _headers;
        private Boolean _validateHeaders;
        #endregion

        #region [ IDictionaryDeserialization Implementation ]

        #region [ Methods ]
        /// <summary>
        /// Turns each value into a string before storing it: byte[] and MemoryStream are decoded as
        /// UTF-8, with the stream read through ToArray so all its contents are used whatever its
        /// position, other objects go through ToString, and null stays null.
        /// </summary>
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

        /// <summary>
        /// Keys compare ordinal-ignore-case, so setting "Accept" and then "accept" leaves one entry
        /// that holds the second value.
        /// </summary>
        public void SetValue(string name, string value)
        {
            (_headers ??= new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase))[name] = value;
        }
        #region [ Properties ]

        /// <summary>
        /// Serialized under the key "validate_headers"; false unless set.
        /// </summary>
        [DataProperty("validate_headers")]
        public Boolean ValidateHeaders { get { return _validateHeaders; } set { _validateHeaders = value; } }

        public string Accept { set { SetValue("Accept", value); } }

        public string AcceptCharset { set { SetValue("Accept-Charset", value); } }

        public string AcceptEncoding { set { SetValue("Accept-Encoding", value); } }

        public string AcceptLanguage { set { SetValue("Accept-Language", value); } }

        public string Authorization {  set { SetValue("Authorization", value); } }

        public string UserAgent { set { SetValue("User-Agent", value); } }

        public string Referer { set { SetValue("Referer", value); } }

        public string Via { set { SetValue("Via", value); } }

        public string Forwarded { set { SetValue("Forwarded", value); } }

        public string ForwardedFor { set { SetValue("X-Forwarded-For", value); } }

        public string ForwardedHost { set { SetValue("X-Forwarded-Host", value); } }

        public string ForwardedProto { set { SetValue("X-Forwarded-Proto", value); } }

        #endregion
        #region [ Public Methods ]

        public virtual void ApplyTo(HttpClient client, HttpRequestMessage message)
        {
            if (_headers != null) foreach (var header in _headers) SetHeader(client, message, header.Key, header.Value);
        }
        public virtual void SetHeader(HttpClient client, HttpRequestMessage message, string name, string value)
        {
            // With validation on, Headers.Add throws on a name or value it rejects, including
            // content headers such as Content-Type. Without validation, a name the request headers
            // refuse is tried on the content headers, and it is dropped silently when Content is
            // null or also refuses it.
            if (_validateHeaders) message.Headers.Add(name, value); else if (!message.Headers.TryAddWithoutValidation(name, value)) message.Content?.Headers.TryAddWithoutValidation(name, value);
        }
        #endregion
    }
}
