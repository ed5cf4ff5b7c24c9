/*
 * A view whose content is formatted text, an image reference and an image aspect, serialized under
 * the root name "button". Each is optional and starts null. Nothing links the image to the aspect,
 * so an aspect can be set with no image.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Views
{
    [DataRoot("button")]
    public partial class Button : ViewBase
    {
        #region Members ==============================

        /// <summary>
        /// FormattedString is held by reference, the same type Label uses for its text.
        /// </summary>
        private FormattedString ctext;
        private ResourceReference cimage;
        /// <summary>
        /// Nullable, so an unset aspect is not the same as the enum's default member.
        /// </summary>
        private ImageAspect? caspect;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Button()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("text", DataSetType.Remote, DataSetType.Absolute)]
        public FormattedString Text
        {
            get { return ctext; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {ctext = value;}
        }

        [DataProperty("image", DataSetType.Remote, DataSetType.Absolute)]
        public ResourceReference Image
        {
            // Returns the shared ResourceReference instance; edits to it change this button's
            // image.
            get { return cimage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { cimage = value; }
        }

        [DataProperty("aspect", DataSetType.Remote, DataSetType.Absolute)]
        public ImageAspect? Aspect
        {
            get { return caspect; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { caspect = value; }
        }



        #endregion

   }
}
