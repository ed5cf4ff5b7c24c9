/*
 * Holds metadata for a background image: identity, hash, content type and length, pixel size,
 * aspect and alignment. Each value is written through a setter-only property into a matching
 * private field.
 */
using Core.Common.Public.Media;

namespace RalreLia.Helpers
{
    public class DeviceBackground
    {
        /// <summary>
        /// Set when the image is the default one rather than a user-supplied image.
        /// </summary>
        private bool _IsDefaultImage;
        private string _Id, _Hash, _ContentType;
        private long _ContentLength;
        private double _ImageHeight, _ImageWidth;
        /// <summary>
        /// The aspect and both alignments are nullable, so null means the value was never set, as
        /// opposed to a chosen enum member.
        /// </summary>
        private ContentAspect? _Aspect;
        private ContentAlignment? _HorizontalAlignment;
        private ContentAlignment? _VerticalAlignment;

        public bool IsDefaultImage
        {
            set { _IsDefaultImage = value; }
        }
        public string Id
        {
            set { _Id = value; }
        }
        public string Hash
        {
            set { _Hash = value; }
        }
        public string ContentType
        {
            set { _ContentType = value; }
        }
        /// <summary>
        /// Content length is a long, so sizes above the int range are kept intact.
        /// </summary>
        public long ContentLength
        {
            set { _ContentLength = value; }
        }
        public double ImageHeight
        {
            set { _ImageHeight = value; }
        }
        public double ImageWidth
        {
            set { _ImageWidth = value; }
        }
        public ContentAspect? Aspect
        {
            set { _Aspect = value; }
        }
        public ContentAlignment? HorizontalAlignment
        {
            set { _HorizontalAlignment = value; }
        }
        public ContentAlignment? VerticalAlignment
        {
            set { _VerticalAlignment = value; }
        }

    }
}
