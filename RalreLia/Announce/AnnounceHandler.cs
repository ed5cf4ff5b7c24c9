using System.Net.Http;
using System.Net.Http.Headers;
using System.Collections.Generic;
using System.IO;
using Enterprise.Messages.Api.Mime;
using Enterprise.Portable.Extensions;
using RalreLia.Interfaces;
using Xamarin.CommunityToolkit.Helpers;
using RalreLia.Helpers;
using RalreLia.Platforms;

namespace RalreLia.Announce
{
    /// <summary>
    /// The announcement image deserializer handler
    /// </summary>
    public class AnnounceHandler : IImageDeserializerHandler
    {
        /// <summary>
        /// The stream.
        /// </summary>
        MemoryStream _stream = null;

        /// <summary>
        /// The allowed types
        /// </summary>
        public HashSet<string> AllowedTypes = new HashSet<string>
        {
            "image/png",
            "image/jpg"
        };

        /// <summary>
        /// The icon file
        /// </summary>
        string _icon_file_name;
        /// <summary>
        /// The icon identifier
        /// </summary>
        string _icon_id;
        /// <summary>
        /// The advertise identifier
        /// </summary>
        string _advertise_id;
        /// <summary>
        /// The content type
        /// </summary>
        string _content_type;
        /// <summary>
        /// The content length
        /// </summary>
        long _content_length;

        /// <summary>
        /// Initializes a new instance of the <see cref="AnnounceHandler" /> class.
        /// </summary>
        /// <param name="iconId">The icon identifier.</param>
        /// <param name="advertiseId">The advertise identifier.</param>
        public AnnounceHandler( string iconId, string advertiseId )
        {
            // Both identifiers are stored as passed, with no check for null or empty, and the
            // IconId and AdvertiseId setters can replace them later. Every property is set-only,
            // so nothing outside this class can read these values back.
            _icon_id = iconId;
            // The constructor sets only the two identifiers. The stream stays null, the content
            // length stays zero, and the icon file name and content type stay null until their
            // setters run, so code using them must not assume they were assigned.
            _advertise_id = advertiseId;
        }

        /// <summary>
        /// Sets the content stream.
        /// </summary>
        /// <value>
        /// The content stream.
        /// </value>
        public MemoryStream ContentStream { set => _stream = value; }

        /// <summary>
        /// Sets the icon file.
        /// </summary>
        /// <value>
        /// The icon file.
        /// </value>
        public string IconFile { set => _icon_file_name = value; }

        /// <summary>
        /// Sets the icon identifier.
        /// </summary>
        /// <value>
        /// The icon identifier.
        /// </value>
        public string IconId { set => _icon_id = value; }

        /// <summary>
        /// Sets the advertise identifier.
        /// </summary>
        /// <value>
        /// The advertise identifier.
        /// </value>
        public string AdvertiseId { set => _advertise_id = value; }

        /// <summary>
        /// Sets the type of the content.
        /// </summary>
        /// <value>
        /// The type of the content.
        /// </value>
        public string ContentType { set => _content_type = value; }

        /// <summary>
        /// Sets the length of the content.
        /// </summary>
        /// <value>
        /// The length of the content.
        /// </value>
        public long ContentLength { set => _content_length = value; }
    }
}
