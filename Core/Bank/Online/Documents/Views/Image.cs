/*
 * A view showing one image resource with an optional aspect, serialized under the root name
 * "image". Both fields start null, and a null Source is accepted.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("image")]
    public partial class Image : ViewBase
    {
        #region Members ==============================

        private ResourceReference iresource;
        private ImageAspect? iaspect;

        #endregion



        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Image()
        {
        }

        #endregion



         #region Properties ==============================

        /// <summary>
        /// Serialized under the key "source", while Button and BackgroundStyles use "image" for the
        /// same ResourceReference type.
        /// </summary>
        [DataProperty("source", DataSetType.Remote, DataSetType.Absolute)]
        public ResourceReference Source
        {
            get { return iresource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { iresource = value; }
        }

        [DataProperty("aspect", DataSetType.Remote, DataSetType.Absolute)]
        public ImageAspect? Aspect
        {
            get { return iaspect; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { iaspect = value; }
        }

        #endregion

   }
}
