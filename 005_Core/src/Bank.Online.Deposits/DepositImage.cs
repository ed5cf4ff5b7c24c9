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
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("content")]
        public String Data
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void EncodeData(Byte[] content)
        {
            
        }
    }
}
