/*
 * A list of ViewBase items under the data root name "views", with only constructors that forward
 * to List<ViewBase>. Since its elements are typed as the abstract base, any view subclass can be
 * stored.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("views")]
    public class ViewCollection : List<ViewBase>
    {
        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewCollection()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewCollection(int capacity)
            : base(capacity)
        {
        }

        /// <summary>
        /// Copies the given items into the new list; a null argument makes the base constructor
        /// throw ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ViewCollection(IEnumerable<ViewBase> collection)
            : base(collection)
        {
        }

        #endregion
   }
}
