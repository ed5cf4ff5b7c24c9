/*
 * Carries a deposit image as a content type plus its raw bytes, and exposes those bytes as a
 * Base64 string through Data.
 */
using System;
using System.Runtime.CompilerServices;
using Enterprise;
using Enterprise.Platforms;
using Enterprise.Serialization;
using Xamarin.Forms;

namespace Bank.Online.Deposits
{
    /// <seealso cref="Bank.Online.Deposits.IDepositImage" />
    [DataRoot("image")]
    public class DepositImage : IDepositImage
    {
        private string contentType;

        private byte[] _data;

        [DataProperty("content_type")]
        public String ContentType
        {
            get { return contentType; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { contentType = value; }
        }

        [DataProperty("content")]
        public String Data
        {
            // Encodes on every read, so the bytes {1, 2, 3} come back as "AQID". A null buffer
            // gives null, not an empty string.
            get { return _data == null ? null : Convert.ToBase64String(_data); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _data = value == null ? null : Convert.FromBase64String(value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EncodeData(Byte[] content)
        {
            
        }
    }
}
