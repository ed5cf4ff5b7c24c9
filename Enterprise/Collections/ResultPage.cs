/*
 * Carries paging figures: a start, a shown count and an optional total available. DataContract and
 * DataMember expose all three to DataContractSerializer as ResultPage, while DataRoot and
 * DataAttribute name them page, start, show and available under DataSetType.Content.
 */
using Enterprise.Serialization;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Enterprise.Collections
{
    [DataRoot("page")]
    [DataContract(Name = nameof(ResultPage), Namespace = "urn:enterprise:entities")]
    public class ResultPage
    {
        private int start;
        private int show;
        private int? totalAvailable;

        [DataMember, DataAttribute("start", DataSetType.Content)]
        public int Start { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

        [DataMember, DataAttribute("show", DataSetType.Content)]
        public int Show { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

        /// <summary>
        /// Nullable so the total can stay unset; DataContractSerializer writes a null value as a
        /// nil element.
        /// </summary>
        [DataMember, DataAttribute("available", DataSetType.Content)]
        public int? TotalAvailable { [MethodImpl(MethodImplOptions.NoInlining)] get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultPage()
        { }
    }
}
