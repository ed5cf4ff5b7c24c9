using System;
using System.Runtime.CompilerServices;
using Bank.Online.Management;
using Enterprise.Serialization;

namespace Bank.Online.Deposits
{
    [DataRoot("paging")]
    public class DepositPaging
    {
        private int? offset;

        private int? max;

        [DataProperty("offset")]
        public Int32? Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataProperty("max")]
        public Int32? Max
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
    }
}
