// Stand-in for Plugin.Media written for this project: the camera and the gallery hand back the image file named by CrossMedia.ImagePath (host or test).
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize { Small, Medium, Large, Full, Custom, MaxWidthHeight }
    public enum CameraDevice { Rear, Front }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int CompressionQuality { get; set; } = 100;
    }

    public class StoreCameraMediaOptions : PickMediaOptions
    {
        public string Directory { get; set; }
        public string Name { get; set; }
        public bool SaveToAlbum { get; set; }
        public bool AllowCropping { get; set; }
        public CameraDevice DefaultCamera { get; set; }
    }

    public sealed class MediaFile : IDisposable
    {
        public MediaFile(string path) { Path = path; }
        public string Path { get; }
        public string AlbumPath => Path;
        public Stream GetStream() => File.OpenRead(Path);
        public void Dispose() { }
    }

    public interface IMedia
    {
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<bool> Initialize();
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>The image file the camera or gallery returns (null: no camera, the user cancels). Set by the host or a test.</summary>
        public static string ImagePath { get; set; }
        public static IMedia Current { get; set; } = new StandInMedia();

        sealed class StandInMedia : IMedia
        {
            public bool IsCameraAvailable => ImagePath != null;
            public bool IsTakePhotoSupported => true;
            public bool IsPickPhotoSupported => true;
            public Task<bool> Initialize() => Task.FromResult(true);
            public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options) => Task.FromResult(ImagePath == null ? null : new MediaFile(ImagePath));
            public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null) => Task.FromResult(ImagePath == null ? null : new MediaFile(ImagePath));
        }
    }
}
