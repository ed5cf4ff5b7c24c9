/*
 * Groups a background's color, image reference and image aspect into one object serialized under
 * the root name "background_styles". Its keys are "color", "image" and "aspect". All three fields
 * start null, and the accessors pass values through without change.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Styles
{
    [DataRoot("background_styles")]
    public class BackgroundStyles
    {
        #region Members ==============================

        /// <summary>
        /// Color and ResourceReference are classes, so the setters store the caller's reference: a
        /// later change to that object also shows through this background.
        /// </summary>
        private Color bcolor;
        private ResourceReference bimage;
        /// <summary>
        /// Nullable, so an aspect that was never set can be told apart from the enum's default
        /// member.
        /// </summary>
        private ImageAspect? baspect;

        #endregion



        #region Constructors ==============================

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BackgroundStyles()
        {
        }

        #endregion



        #region Properties ==============================

        [DataProperty("color", DataSetType.Remote, DataSetType.Absolute)]
        public Color Color
        {
            get { return bcolor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {bcolor = value;}
        }

        [DataProperty("image", DataSetType.Remote, DataSetType.Absolute)]
        public ResourceReference Image
        {
            get { return bimage; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { bimage = value; }
        }

        [DataProperty("aspect", DataSetType.Remote, DataSetType.Absolute)]
        public ImageAspect? Aspect
        {
            get { return baspect; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { baspect = value; }
        }

        #endregion

   }
}
