/*
 * Holds the display state of one biometric device entry: its id, a formatted device name, an
 * enabled date, a ThisDevice flag, visibility flags for the enable and disable buttons, and enroll
 * and unenroll commands. Every property here is write-only, and each setter passes a ref to its
 * own backing field into SetProperty, which is defined outside this part of the class.
 */
using RalreLia.Services;

using Xamarin.Forms;
using Xamarin.CommunityToolkit.ObjectModel;
using Enterprise.Security.Authentication.Credentials;
using Xamarin.Essentials;
using Enterprise.Applications;

namespace RalreLia.BioMetrics
{
   public partial class BiometricItem 
    {
        string _biometricId;
        public string BiometricId { set => SetProperty(ref _biometricId, value); }

        bool _isDisableButtonVisible;

        public bool IsDisableButtonVisible { set => SetProperty(ref _isDisableButtonVisible, value); }

        bool _isEnableButtonVisible;
        public bool IsEnableButtonVisible { set => SetProperty(ref _isEnableButtonVisible, value); }

        FormattedString _deviceName;
        public FormattedString DeviceName { set => SetProperty(ref _deviceName, value); }

        string _enabledDate;
        public string EnabledDate { set => SetProperty(ref _enabledDate, value); }

        bool _thisDevice;
        public bool ThisDevice { set => SetProperty(ref _thisDevice, value); }

        Xamarin.CommunityToolkit.ObjectModel.AsyncCommand _enrollCommand;
        /// <summary>
        /// The non-generic AsyncCommand is written with its full namespace, while UnEnrollCommand
        /// takes a string argument when executed.
        /// </summary>
        public Xamarin.CommunityToolkit.ObjectModel.AsyncCommand EnrollCommand { set => SetProperty(ref _enrollCommand, value); }

        AsyncCommand<string> _unEnrollCommand;
        public AsyncCommand<string> UnEnrollCommand
        {
            set => SetProperty(ref _unEnrollCommand, value);
        }      
    } 
}
