/*
 * Implements an image deserializer handler that is built from a source file path. It then receives
 * its content stream, content type and content length through write-only properties, which store
 * them in private fields. A nested block class implements the device background view interface.
 */
using RalreLia.Interfaces;
using System.Net.Http;
using Xamarin.Forms;
using System.IO;
using RalreLia.ApiModels.Aiq.DeviceBackground;
using Core.Consumer.Announce.Backgrounds;
using System.Collections.Generic;

namespace RalreLia.DeviceBackground
{
    public class DeviceBackgroundHandler : IImageDeserializerHandler
    {
        string sourceFilePath;
        MemoryStream contentStream;
        /// <summary>
        /// A public field that stays null until a caller assigns a set, because the constructor
        /// sets only the source path.
        /// </summary>
        public HashSet<string> AllowedTypes;
        string contentType;
        long contentLength;

        public DeviceBackgroundHandler(string _sourceFilePath)
        {
            sourceFilePath = _sourceFilePath;
        }

        public MemoryStream ContentStream
        {
            set { contentStream = value; }
        }
        public string ContentType
        {
            set { contentType = value; }
        }
        public long ContentLength
        {
            set { contentLength = value; }
        }

        class DeviceBackgroundBlock : IDeviceBackgroundView
        {
        }
    }
}
