/*
 * Holds a camera helper and a front-camera flag for a deposits modal page, plus a handler that
 * takes a sender and a CameraResult.
 */
using RalreLia.Helpers.Camera;
using Xamarin.Forms;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using RalreLia.Helpers;

namespace RalreLia.Deposits
{
    public class CameraManager
    {
        CameraHelper cameraHelper;
        bool IsFront;
        public CameraManager(DepositsModalPage caller, bool front)
        {
        }

        void CameraHelper_ImageCaptured(object sender, RalreLia.Helpers.Camera.CameraResult e)
        {
        }
    }
}
