/*
 * Extends TextCell, so it keeps the text and detail values and adds an image string and an
 * optional aspect.
 */
using System.Runtime.CompilerServices;
using Bank.Online.Documents.Styles;
using Enterprise.Serialization;

namespace Bank.Online.Documents.Cells
{
    /// <seealso cref="Bank.Online.Documents.Cells.TextCell" />
    [DataRoot("image_cell")]
    public partial class ImageCell : TextCell
    {
        private string image;

        /// <summary>
        /// Nullable, so a cell that never sets an aspect reads null rather than any default aspect
        /// value.
        /// </summary>
        private ImageAspect? aspect;

        [DataProperty("image")]
        public string Image
        {
            get { return image; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { image = value; }
        }

        [DataProperty("aspect")]
        public ImageAspect? Aspect
        {
            get { return aspect; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { aspect = value; }
        }
    }
}
