/*
 * Adds typed items to the ResultPage paging figures, keeping the base's page root and its
 * DataContract name and namespace, so both forms share one contract name.
 */
using Enterprise.Serialization;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Enterprise.Collections
{
    [DataRoot("page")]
    [DataContract(Name = nameof(ResultPage), Namespace = "urn:enterprise:entities")]
    public class ResultPage<T> : ResultPage
    {
        private IList<T> items;

        /// <summary>
        /// Each element is tagged item; the second set type, Inherit, is 0, the same value as None,
        /// Default and Empty.
        /// </summary>
        [DataMember]
        [DataList("item", DataSetType.Content, DataSetType.Inherit)]
        public IList<T> Items
        { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trim(int start, int show)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Trim(ResultPage page)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultPage()
        { }
    }
}
