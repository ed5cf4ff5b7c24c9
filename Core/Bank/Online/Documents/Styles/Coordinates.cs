/*
 * Holds up to three nullable decimal positions, X, Y and Z, serialized under the root name
 * "coordinates" with the keys "x", "y" and "z". Each axis is independent, so a two-dimensional
 * point leaves Z null.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;


namespace Bank.Online.Documents.Styles
{
    [DataRoot("coordinates")]
    public class Coordinates
    {
        #region Members ==============================

        private decimal? cx;
        private decimal? cy;
        /// <summary>
        /// Z is nullable like X and Y; a zero Z is a set value, which is not the same as leaving it
        /// null.
        /// </summary>
        private decimal? cz;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Coordinates()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("x", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? X
        {
            get { return cx; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {cx = value;}
        }

        [DataProperty("y", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Y
        {
            get { return cy; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cy = value; }
        }

        [DataProperty("z", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Z
        {
            get { return cz; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cz = value; }
        }

        #endregion

   }
}
