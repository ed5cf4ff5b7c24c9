/*
 * A ViewBase with one FormattedString text field, serialized under the root name "label". The
 * field is null until set.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("label")]
    public partial class Label : ViewBase
    {
        #region Members ==============================

        private FormattedString ltext;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Label()
        {
        }

        #endregion



        #region Properties ==============================

        /// <summary>
        /// The setter stores the caller's FormattedString reference, so later changes to it show in
        /// this label.
        /// </summary>
        [DataProperty("text", DataSetType.Remote, DataSetType.Absolute)]
        public FormattedString Text
        {
            get { return ltext; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ltext = value; }
        }

        #endregion

   }
}
