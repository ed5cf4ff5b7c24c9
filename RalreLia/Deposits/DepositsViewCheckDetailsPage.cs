/*
 * Shows the front and back images of one deposited check, fetched by deposit ID each time the page
 * appears, with a placeholder image on both views until the response arrives. Tapping the front or
 * back container shows that side, hides the other and recolors the two labels. The back label's
 * white text then serves as the record of which side is selected. The share button watermarks the
 * stored bytes of the selected side, writes them to a cache file and opens the system share sheet.
 * For the front side, when email composing is not supported, only a text message is shared
 * instead.
 */
using Bank.Online.Deposits;
using Plugin.Media;
using Syncfusion.ListView.XForms;
using System;
using System.IO;
using RalreLia.CustomRenderers.Zoom;
using RalreLia.Resources.StringResources;
using RalreLia.Services;
using RalreLia.Services.Enums;
using RalreLia.Services.Watermark;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;

namespace RalreLia.Deposits
{
    public partial class DepositsViewCheckDetailsPage : ContentPage
    {
        /// <summary>
        /// Kept as a string and parsed with long.Parse on every appearance, so a non-numeric value
        /// throws there.
        /// </summary>
        private string depositId;
        /// <summary>
        /// Set only when a response includes front bytes; until then it stays null and sharing
        /// returns early.
        /// </summary>
        private byte[] frontFileBytes;
        private byte[] backFileBytes;

        public DepositsViewCheckDetailsPage(string depositId)
        {
            InitializeComponent();
            this.depositId = depositId;
            ToolbarItems.Clear();
            SharedButton.Clicked += SharedButton_Clicked;
            FrontImageContainer.TappedEvent += FrontImageContainer_TappedEvent;
            BackImageContainer.TappedEvent += BackImageContainer_TappedEvent;
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            // Both views are reset to the placeholder image on every appearance, before the
            // request is sent.
            ViewCheckImageView.Source = ImageSource.FromResource("RalreLia.Assets.Images.check_space.png");
            BackViewCheckImageView.Source = ImageSource.FromResource("RalreLia.Assets.Images.check_space.png");
            DepositRequest depositRequest = new DepositRequest
            {
                MessageType = RalreLia.Services.Enums.Messages.DepositDetails,
                DepositID = long.Parse(depositId)
            };
            // DisplayDepositImages receives the response when the request completes.
            await API.GetAsync<DepositResponse>(depositRequest, URIBuilder.GetDepositsUri(), DisplayDepositImages);
        }
        internal void DisplayDepositImages(Api<DepositResponse> message, DepositResponse response)
        {
            if (response != null)
            {
                // Only the front bytes are checked; their presence decides between loading both
                // images and calling CheckUnavailable.
                if (response.FrontFileBytes != null)
                {
                    // The FromStream lambda opens a new MemoryStream over the same array each time
                    // the image source is read.
                    ViewCheckImageView.Source = ImageSource.FromStream(() => new MemoryStream(response.FrontFileBytes));
                    BackViewCheckImageView.Source = ImageSource.FromStream(() => new MemoryStream(response.BackFileBytes));
                    frontFileBytes = response.FrontFileBytes;
                    backFileBytes = response.BackFileBytes;
                }
                else
                {
                    CheckUnavailable();
                }
            }
        }

        /// <summary>
        /// The selected side's label gets white text on the dark background, and the other label is
        /// greyed out; HighlightBackLabel is the mirror image.
        /// </summary>
        private void HighlightFrontLabel()
        {
            this.FindByName<Label>("FrontImageLabel").BackgroundColor = Color.FromHex("#16386B");
            this.FindByName<Label>("FrontImageLabel").TextColor = Color.White;
            this.FindByName<Label>("BackImageLabel").BackgroundColor = Color.FromHex("#EFEFF4");
            this.FindByName<Label>("BackImageLabel").TextColor = Color.FromHex("#C8C7CC");
        }

        private void HighlightBackLabel()
        {
            this.FindByName<Label>("FrontImageLabel").BackgroundColor = Color.FromHex("#EFEFF4");
            this.FindByName<Label>("FrontImageLabel").TextColor = Color.FromHex("#C8C7CC");
            this.FindByName<Label>("BackImageLabel").BackgroundColor = Color.FromHex("#16386B");
            this.FindByName<Label>("BackImageLabel").TextColor = Color.White;
        }

        private async void SharedButton_Clicked(object sender, EventArgs e)
        {
            // The back label's text color is the only record of the selected side, so changing the
            // highlight colors would break this test.
            if (BackImageLabel.TextColor == Color.White)
            {

                string fileName = "CheckImage_back.png";
                if (backFileBytes == null) return;
                Byte[] imageData = ImageWatermarking.Watermark(backFileBytes, 50);
                // The file name is fixed, so each share of a side overwrites the previous cache
                // file for that side.
                string filePath = Path.Combine(FileSystem.CacheDirectory, fileName);
                File.WriteAllBytes(filePath, imageData);

                await Share.RequestAsync(new ShareFileRequest
                {
                    Title = Labels.CannotSendFileText,
                    File = new ShareFile(filePath)
                });
            }
            else
            {
                // The email check applies only to the front side; the back side is shared as a
                // file without it.
                bool emailService = Email.IsComposeSupported;
                if(emailService)
                {
                    string fileName = "CheckImage_front.png";
                    if (frontFileBytes == null) return;
                    Byte[] imageData = ImageWatermarking.Watermark(frontFileBytes, 50);
                    string filePath = Path.Combine(FileSystem.CacheDirectory, fileName);
                    File.WriteAllBytes(filePath, imageData);

                    await Share.RequestAsync(new ShareFileRequest
                    {
                        Title = Labels.CannotSendFileText,
                        File = new ShareFile(filePath)
                    });
                }
                else
                {
                    // When email composing is unsupported, only a subject and text are shared and
                    // no image is sent.
                    await Share.RequestAsync(new ShareTextRequest
                    {
                        Subject = Labels.CannotSendFileSubject,
                        Text = Labels.CannotSendFileText
                    });
                }
            }
        }

        private void FrontImageContainer_TappedEvent(object sender, EventArgs e)
        {
            // Setting Scale to 0 together with IsVisible false hides the other side entirely.
            ViewCheckImageView.Scale = 1;
            ViewCheckImageView.IsVisible = true;
            BackViewCheckImageView.Scale = 0;
            BackViewCheckImageView.IsVisible = false;
            HighlightFrontLabel();

        }

        private void BackImageContainer_TappedEvent(object sender, EventArgs e)
        {
            ViewCheckImageView.Scale = 0;
            ViewCheckImageView.IsVisible = false;
            BackViewCheckImageView.Scale = 1;
            BackViewCheckImageView.IsVisible = true;
            HighlightBackLabel();
        }
    }
}
