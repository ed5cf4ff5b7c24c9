/*
 * A view that adds an indicator color and a running flag on top of ViewBase, serialized under the
 * root name "activity". Both values start null and are stored without any check.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("activity")]
    public partial class ActivityIndicator : ViewBase
    {
        #region Members ==============================

        private Color cecolor;
        /// <summary>
        /// A nullable bool has three states: true, false, and null when the flag was never set.
        /// </summary>
        private bool? crunning;

        #endregion



        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ActivityIndicator()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("color", DataSetType.Remote, DataSetType.Absolute)]
        public Color Color
        {
            // Returns the stored Color reference itself, so changes made through it reach this
            // indicator.
            get { return cecolor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {cecolor = value;}
        }

        [DataProperty("running", DataSetType.Remote, DataSetType.Absolute)]
        public bool? IsRunning
        {
            get { return crunning; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {crunning = value;}
        }

        #endregion

   }
}
