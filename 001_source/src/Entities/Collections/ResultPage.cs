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

        [DataMember, Data("start", DataSetType.Content)]
        public int Start { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [DataMember, Data("show", DataSetType.Content)]
        public int Show { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [DataMember, Data("available", DataSetType.Content)]
        public int? TotalAvailable { [MethodImpl(MethodImplOptions.NoInlining)] set { } }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultPage()
        { }
    }
}
