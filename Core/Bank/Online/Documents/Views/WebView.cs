/*
 * Describes a view that shows web content, keeping two ResourceReference values, Url and Html, as
 * fields behind properties tagged with data names for serialization.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("web")]
    public partial class WebView : ViewBase
    {
        #region Members ==============================

        /// <summary>
        /// Backs Url; the field name differs from the property name.
        /// </summary>
        private ResourceReference cendpoint;
        private ResourceReference chtml;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public WebView()
        {
        }

        #endregion



        #region Properties ==============================

        /// <summary>
        /// Url and Html are independent: each setter stores its own value alone, so both, one or
        /// neither may be set.
        /// </summary>
        [DataProperty("url", DataSetType.Remote, DataSetType.Absolute)]
        public ResourceReference Url
        {
            get { return cendpoint; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cendpoint = value; }
        }

        [DataProperty("html", DataSetType.Remote, DataSetType.Absolute)]
        public ResourceReference Html
        {
            get { return chtml; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { chtml = value; }
        }

        #endregion

   }
}
