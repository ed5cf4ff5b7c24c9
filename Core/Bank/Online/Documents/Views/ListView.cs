/*
 * Holds the settings of a list view as plain fields behind properties, each tagged with a data
 * name for Enterprise.Serialization. Header, footer and item template are views placed around the
 * rows that come from Source. The nullable flags and sizes carry no default, so a property left
 * null stays distinct from one set to false or zero.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;


namespace Bank.Online.Documents.Views
{
    [DataRoot("list")]
    public partial class ListView : ViewBase
    {
        #region Members ==============================

        /// <summary>
        /// Header, footer and row template are themselves views, so any ViewBase can nest here,
        /// another ListView included.
        /// </summary>
        private ViewBase lheader;
        private ViewBase lfooter;
        private ViewBase litem;

        private IListSource lsource;

        private bool? lpulltorefresh;
        private bool? lshowseparator;
        /// <summary>
        /// Backs SeparatorColor despite its field name.
        /// </summary>
        private Color ladditionalcolor;
        private bool? lunevenrows;
        private int? lrowheight;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ListView()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("header", DataSetType.Remote, DataSetType.Absolute)]
        public ViewBase Header
        {
            get { return lheader; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lheader = value; }
        }

        [DataProperty("footer", DataSetType.Remote, DataSetType.Absolute)]
        public ViewBase Footer
        {
            get { return lfooter; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lfooter = value; }
        }

        /// <summary>
        /// Exposed as ItemTemplate, named "template" in data and stored in litem.
        /// </summary>
        [DataProperty("template", DataSetType.Remote, DataSetType.Absolute)]
        public ViewBase ItemTemplate
        {
            get { return litem; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { litem = value; }
        }

        [DataProperty("source", DataSetType.Remote, DataSetType.Absolute)]
        public IListSource Source
        {
            get { return lsource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lsource = value; }
        }

        /// <summary>
        /// Each setter stores the value as given, with no check and no change notice; only setters
        /// carry NoInlining, so getters may still be inlined.
        /// </summary>
        [DataProperty("pull_to_refresh", DataSetType.Remote, DataSetType.Absolute)]
        public bool? PullToRefresh
        {
            get { return lpulltorefresh; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lpulltorefresh = value; }
        }

        /// <summary>
        /// The property is spelled ShowSeperator while its data name is "show_separator"; code that
        /// refers to it must use the spelling as written.
        /// </summary>
        [DataProperty("show_separator", DataSetType.Remote, DataSetType.Absolute)]
        public bool? ShowSeperator
        {
            get { return lshowseparator; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lshowseparator = value; }
        }

        [DataProperty("separator_color", DataSetType.Remote, DataSetType.Absolute)]
        public Color SeparatorColor
        {
            get { return ladditionalcolor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { ladditionalcolor = value; }
        }

        [DataProperty("uneven_rows", DataSetType.Remote, DataSetType.Absolute)]
        public bool? UnevenRows
        {
            get { return lunevenrows; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lunevenrows = value; }
        }

        /// <summary>
        /// No range check: a zero or negative row height is stored as is, and null leaves it unset.
        /// </summary>
        [DataProperty("row_height", DataSetType.Remote, DataSetType.Absolute)]
        public int? RowHeight
        {
            get { return lrowheight; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { lrowheight = value; }
        }

        #endregion

   }
}
