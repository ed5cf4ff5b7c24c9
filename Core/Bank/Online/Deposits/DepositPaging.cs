/*
 * Holds two optional paging values, offset and max. Each stays null until set, so an unset value
 * is told apart from zero, and the setters store any integer, negative ones included, without a
 * range check.
 */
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
            get { return offset; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { offset = value; }
        }

        [DataProperty("max")]
        public Int32? Max
        {
            get { return max; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { max = value; }
        }
    }
}
