/*
 * A run of text serialized under the root name "span". It inherits TextStyles and adds literal
 * text plus catalog, name and culture strings. Those three use the same keys as ResourceReference,
 * while the literal text is stored under "text" instead of "value". The class does not choose
 * between the literal text and the resource fields, so both may be set at once.
 */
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

        /// <summary>
        /// Catalog, name and culture stay null unless they are set through their properties;
        /// neither constructor touches them.
        /// </summary>
        private string tcatalog;
        private string tname;

        private string tculture;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextSpan()
        {
        }

        /// <summary>
        /// Sets only the literal text. The resource fields stay null, and the style members
        /// inherited from TextStyles keep whatever that class gives them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextSpan(string text)
        {
            ttext = text;
        }

        #endregion



        #region Properties ==============================

        /// <summary>
        /// Key "text" differs from ResourceReference, which stores its string under "value".
        /// </summary>
        [DataProperty("text", DataSetType.Remote, DataSetType.Absolute)]
        public string Text
        {
            get { return ttext; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ttext = value; }
        }

        [DataProperty("catalog", DataSetType.Remote, DataSetType.Absolute)]
        public string ResourceCatalog
        {
            get { return tcatalog; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { tcatalog = value; }
        }
        [DataProperty("name", DataSetType.Remote, DataSetType.Absolute)]
        public string ResourceName
        {
            get { return tname; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { tname = value; }
        }

        [DataProperty("culture", DataSetType.Remote, DataSetType.Absolute)]
        public string Culture
        {
            get { return tculture; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {tculture = value;}
        }

        #endregion

   }
}
