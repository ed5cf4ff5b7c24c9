/*
 * Holds an optional height and width as nullable decimals, serialized under the root name
 * "box_size" with the keys "height" and "width". Either value can be null by itself, and neither
 * is checked for sign or range.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("box_size")]
    public class BoxSize
    {
        #region Members ==============================

        /// <summary>
        /// Field order is height then width, and the properties below follow the same order.
        /// </summary>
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
            get { return sheight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {sheight = value;}
        }

        [DataProperty("width", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Width
        {
            get { return swidth; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { swidth = value; }
        }

        #endregion

   }
}
