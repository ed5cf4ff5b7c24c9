using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;



namespace Bank.Online.Documents
{
    [DataRoot("span")]
    public class TextSpan : TextStyles
    {
        #region Members ==============================

        private string ttext;

        private string tcatalog;
        private string tname;

        private string tculture;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextSpan()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextSpan(string text)
        {
            ttext = text;
        }

        #endregion



        #region Properties ==============================

        [DataProperty("text", DataSetType.Remote, DataSetType.Absolute)]
        public string Text
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ttext = value; }
        }

        [DataProperty("catalog", DataSetType.Remote, DataSetType.Absolute)]
        public string ResourceCatalog
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { tcatalog = value; }
        }
        [DataProperty("name", DataSetType.Remote, DataSetType.Absolute)]
        public string ResourceName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { tname = value; }
        }

        [DataProperty("culture", DataSetType.Remote, DataSetType.Absolute)]
        public string Culture
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {tculture = value;}
        }

        #endregion

   }
}
