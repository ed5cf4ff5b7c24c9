/*
 * A ViewBase serialized under the root name "box" that adds no members of its own.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("box")]
    public partial class BoxView : ViewBase
    {

        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoxView()
        {
        }

        #endregion

   }
}
