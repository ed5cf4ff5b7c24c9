/*
 * A list of TextSpan items under the data root name "spans"; it adds nothing to List<TextSpan> but
 * constructors that pass straight to the base list.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents
{
    [DataRoot("spans")]
    public class TextSpanCollection : List<TextSpan>
    {
        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextSpanCollection()
        {
        }

        /// <summary>
        /// A negative capacity makes the base List constructor throw ArgumentOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextSpanCollection(int capacity)
            : base(capacity)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextSpanCollection(IEnumerable<TextSpan> collection)
            : base(collection)
        {
        }

        #endregion

   }
}
