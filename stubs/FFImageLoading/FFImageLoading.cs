// Stand-in for FFImageLoading (Forms, Svg.Forms, Transformations) written for this project: cached images as plain Forms images.
using System.Collections.Generic;
using Xamarin.Forms;

namespace FFImageLoading.Work
{
    public interface ITransformation { string Key { get; } }
}

namespace FFImageLoading.Helpers
{
    public interface IMiniLogger { void Debug(string message); void Error(string errorMessage); }
}

namespace FFImageLoading.Transformations
{
    using FFImageLoading.Work;

    public class CircleTransformation : ITransformation { public string Key => "CircleTransformation"; }
}

namespace FFImageLoading.Forms
{
    using FFImageLoading.Work;

    public class CachedImage : Image
    {
        public List<ITransformation> Transformations { get; set; } = new List<ITransformation>();
        public bool DownsampleToViewSize { get; set; }
    }
}

namespace FFImageLoading.Svg.Forms
{
    using FFImageLoading.Forms;

    public class SvgCachedImage : CachedImage { }
}
