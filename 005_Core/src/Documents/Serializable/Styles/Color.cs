using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("color")]
    public class Color
    {
        #region Members ==============================

        private string cname;
        private decimal? cred;
        private decimal? cgreen;
        private decimal? cblue;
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

        [DataProperty("name", DataSetType.Remote, DataSetType.Absolute)]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {cname = value;}
        }

        [DataProperty("r", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Red
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cred = value; }
        }

        [DataProperty("g", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Green
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cgreen = value; }
        }

        [DataProperty("b", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Blue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cblue = value; }
        }

        [DataProperty("hue", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Hue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { chue = value; }
        }

        [DataProperty("luminosity", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Luminosity
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cluminosity = value; }
        }

        [DataProperty("saturation", DataSetType.Remote, DataSetType.Absolute)]
        public decimal? Saturation
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { csaturation = value; }
        }

        #endregion

   }
}
