/*
 * A ViewBase serialized under the root name "table" that adds no members.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("table")]
    public partial class TableView : ViewBase
    {
        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TableView()
        {
        }

        #endregion
    }
}
