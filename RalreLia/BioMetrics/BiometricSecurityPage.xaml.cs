/*
 * Builds the biometric sign-on settings page: the constructor loads the XAML, fills the
 * description label with formatted text, and seeds the view model's enrolment flag from the
 * platform biometrics service.
 */
using System;
using RalreLia.Helpers;
using RalreLia.Services;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.BioMetrics {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BiometricSecurityPage : ContentPage {
        public BiometricSecurityPage() {
            InitializeComponent();
            // The text has two spans in one label: a paragraph followed by two newlines, which
            // leave a blank line, and then a colored "Learn more" span.
            descriptionLabel.FormattedText = new FormattedString {
                            Spans = {
                                new Span {
                                    Text = "Fingerprint sign on is the easiast way to sign on to the Sytador mobile app. Once enabled, you will not be able to disable it here. If your device no longer has fingerprint sign on capabilities, you will be asked to disable it in device Settings."
                                        + Environment.NewLine
                                        + Environment.NewLine,
                                    FontSize =  Constant.FontSizeSmall,
                                },
                                new Span {
                                    Text = "Learn more",
                                    ForegroundColor = Color.BlueViolet,
                                    FontSize =  Constant.FontSizeSmall,
                                }
                            }
                        };
            // The flag is read once, at construction, from the implementation that
            // DependencyService resolves.
            ViewModel.IsEnrolled = DependencyService.Get<IBiometricsService>().IsBiometricsEnabled();
        }
    }
}
