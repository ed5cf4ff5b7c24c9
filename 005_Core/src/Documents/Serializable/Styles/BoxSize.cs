using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("box_size")]
    public class BoxSize
    {
        #region Members ==============================

        private decimal? sheight;
        private decimal? swidth;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BoxSize()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("height", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Height
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {sheight = value;}
        }

        [DataProperty("width", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Width
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { swidth = value; }
        }

        #endregion

   }
}
