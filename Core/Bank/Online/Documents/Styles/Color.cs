/*
 * Describes a color in three independent ways: a name, red/green/blue components and
 * hue/luminosity/saturation. It is serialized under the root name "color". The class never
 * converts one form into another and never checks that they agree, so a Color may carry any mix of
 * them or none. No component has a range check, so values outside any usual scale are stored as
 * given.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("color")]
    public class Color
    {
        #region Members ==============================

        private string cname;
        /// <summary>
        /// The RGB components are serialized under the one-letter keys "r", "g" and "b", while the
        /// three components further down use their full names.
        /// </summary>
        private decimal? cred;
        private decimal? cgreen;
        private decimal? cblue;
        /// <summary>
        /// Hue, luminosity and saturation are separate fields from red, green and blue, so setting
        /// red leaves the hue unchanged, and the reverse holds too.
        /// </summary>
        private decimal? chue;
        private decimal? cluminosity;
        private decimal? csaturation;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Color()
        {
        }

        #endregion



        #region Properties ==============================

        /// <summary>
        /// The name is stored as given; nothing matches it against the numeric components.
        /// </summary>
        [DataProperty("name", DataSetType.Remote, DataSetType.Absolute)]
        public string Name
        {
            get { return cname; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {cname = value;}
        }

        [DataProperty("r", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Red
        {
            get { return cred; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cred = value; }
        }

        [DataProperty("g", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Green
        {
            get { return cgreen; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cgreen = value; }
        }

        [DataProperty("b", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Blue
        {
            get { return cblue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cblue = value; }
        }

        [DataProperty("hue", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Hue
        {
            get { return chue; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { chue = value; }
        }

        [DataProperty("luminosity", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Luminosity
        {
            get { return cluminosity; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cluminosity = value; }
        }

        [DataProperty("saturation", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Saturation
        {
            get { return csaturation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { csaturation = value; }
        }

        #endregion

   }
}
