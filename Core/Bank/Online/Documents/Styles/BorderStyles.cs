/*
 * Holds a border's color, width and corner radius, serialized under the root name "border_styles".
 * The width field is exposed as Width under the key "width". Each value is nullable and starts
 * null, and no property checks for negative values.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("border_styles")]
    public class BorderStyles
    {
        #region Members ==============================

        private Color bcolor;

        /// <summary>
        /// Width is a decimal, so fractional widths such as 0.5 are kept.
        /// </summary>
        private decimal? bsize;
        /// <summary>
        /// Radius is an int, so a fractional radius cannot be stored here.
        /// </summary>
        private int? bradius;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BorderStyles()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("color", DataSetType.Remote, DataSetType.Absolute)]
        public Color Color
        {
            get { return bcolor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { bcolor = value; }
        }

        [DataProperty("width", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Width
        {
            get { return bsize; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { bsize = value; }
        }

        [DataProperty("radius", DataSetType.Remote, DataSetType.Absolute)]
        public int? Radius
        {
            get { return bradius; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { bradius = value; }
        }

        #endregion

   }
}
