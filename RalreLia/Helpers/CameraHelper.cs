/*
 * Obtains photos from the camera or gallery and reports each outcome to subscribers through the
 * ImageCaptured event, as a CameraResult holding a file path or data and an error code. Capture
 * goes through the injected ICameraProvider, the Xamarin.Essentials MediaPicker, or the
 * Plugin.Media CrossMedia API at medium size and compression quality 80. Most capture methods do
 * nothing and return default while ImageCaptured has no handler, so callers subscribe first. The
 * gallery path copies the picked file into app data storage and records its location in PhotoPath
 * before raising the event.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Threading.Tasks;
using RalreLia.Controls;
using RalreLia.Resources;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.CommunityToolkit.Extensions;
using Xamarin.CommunityToolkit.ObjectModel;
using RalreLia.Helpers.Camera;

namespace RalreLia.Helpers
{
    public partial class CameraHelper
    {

        /// <summary>
        /// Carries every capture result, and also acts as a gate: the Plugin.Media and provider
        /// methods skip capture entirely while it has no subscribers.
        /// </summary>
        public event EventHandler<CameraResult> ImageCaptured;

        private ICommand _TakePicture;
        private AsyncCommand _TakePictureNew;

        public ICommand TakePicture
        {
            set
            {
                _TakePicture = value;
            }
        }
        public AsyncCommand TakePictureNew
        {
            set
            {
                _TakePictureNew = value;
            }
        }
        bool _CommandActive;

        /// <summary>
        /// Set once by the constructor; TakePhoto hands capture to it and forwards its CameraResult
        /// unchanged.
        /// </summary>
        ICameraProvider cameraProvider;
        /// <summary>
        /// Holds the copied file's location after a gallery pick, and is reset to null when the
        /// pick is cancelled.
        /// </summary>
        string PhotoPath;

        public CameraHelper(ICameraProvider cameraProvider)
        {
            this.cameraProvider = cameraProvider;
        }
        /// <summary>
        /// Being async void, this method does not throw to its caller: any failure while picking or
        /// copying is caught and reported as an UnknownError result with a null path.
        /// </summary>
        async void PickPhotoFromGallery()
        {
            try
            {
                var photo = await MediaPicker.PickPhotoAsync();

                await TakePhotoAsync(photo);
            }
            catch (Exception ex)
            {
                ImageCaptured?.Invoke(this, new CameraResult(null, CameraCaptureError.UnknownError));
            }
        }

        /// <summary>
        /// A null FileResult means the user cancelled, so PhotoPath is cleared and subscribers are
        /// not notified at all.
        /// </summary>
        private async Task TakePhotoAsync(FileResult photo)
        {
            // canceled
            if (photo == null)
            {
                PhotoPath = null;
                return;
            }
            // save the file into local storage
            var newFile = Path.Combine(FileSystem.AppDataDirectory, photo.FileName);
            // Both streams are disposed before the event is raised, so the file is fully written
            // when handlers open it.
            using (var stream = await photo.OpenReadAsync())
            using (var newStream = File.Create(newFile))
                await stream.CopyToAsync(newStream);

            PhotoPath = newFile;
            ImageCaptured?.Invoke(this, new CameraResult(PhotoPath, CameraCaptureError.NoErrors));
        }

        /// <summary>
        /// The captured path reaches callers only through ImageCaptured, because the method returns
        /// default in every case.
        /// </summary>
        private async Task<Plugin.Media.Abstractions.MediaFile> TakePhoto1()
        {
            if (ImageCaptured != null)
            {
                var photo = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                {
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
                    CompressionQuality = 80
                });

                // Subscribers are checked again because handlers may detach while the camera UI is
                // awaited; a cancelled capture gives null and raises nothing.
                if (photo != null && ImageCaptured != null)
                    ImageCaptured?.Invoke(this, new CameraResult(photo.Path, CameraCaptureError.NoErrors));
            }

            return default;
        }
        /// <summary>
        /// The provider's result is forwarded whatever its error code, and its file bytes are
        /// returned as well; with no subscribers nothing is captured and null is returned.
        /// </summary>
        async Task<byte[]> TakePhoto()
        {
            if (ImageCaptured != null)
            {
                var result = await cameraProvider.TakePhotoAsync();

                ImageCaptured?.Invoke(this, result);

                return result.ResultFileData;
            }

            return default;
        }

        /// <summary>
        /// Returns the picked image's path, or null when the pick is cancelled or ImageCaptured has
        /// no subscribers.
        /// </summary>
        async Task<string> PickPhoto()
        {
            if (ImageCaptured != null)
            {
                string photo = (await Plugin.Media.CrossMedia.Current.PickPhotoAsync(new Plugin.Media.Abstractions.PickMediaOptions
                {
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
                    CompressionQuality = 80
                }))?.Path;

                if (photo != null && ImageCaptured != null)
                    ImageCaptured?.Invoke(this, new CameraResult(photo, CameraCaptureError.NoErrors));

                return photo;
            }

            return default;
        }
        /// <summary>
        /// Follows the same capture and notification flow as TakePhoto1, also returning default.
        /// </summary>
        private async Task<Plugin.Media.Abstractions.MediaFile> TakeCameraPhoto()
        {
            if (ImageCaptured != null)
            {
                var photo = await Plugin.Media.CrossMedia.Current.TakePhotoAsync(new Plugin.Media.Abstractions.StoreCameraMediaOptions
                {
                    PhotoSize = Plugin.Media.Abstractions.PhotoSize.Medium,
                    CompressionQuality = 80
                });

                if (photo != null && ImageCaptured != null)
                    ImageCaptured?.Invoke(this, new CameraResult(photo.Path, CameraCaptureError.NoErrors));
            }

            return default;
        }
    }
}
