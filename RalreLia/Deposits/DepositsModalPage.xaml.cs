// The check capture form (named by the code as DepositsModalPage, missing from the first commit): front and back images from the camera, amount, account, then the verify page.
using System;
using System.IO;
using Bank.Online.Accounts;
using Bank.Online.Deposits;
using RalreLia.Helpers;
using RalreLia.Helpers.Camera;
using RalreLia.Services;
using Xamarin.Forms;

namespace RalreLia.Deposits
{
    public partial class DepositsModalPage : ContentPage
    {
        BankAccountReference account;

        public DepositsModalPage(DepositProfileResult profile)
        {
            InitializeComponent();
            AccountList.ItemsSource = profile?.Accounts;
            LimitLabel.Text = profile?.DepositLimitDesc;
        }

        void Front_Clicked(object sender, EventArgs e) => Capture(true);

        void Back_Clicked(object sender, EventArgs e) => Capture(false);

        // The camera hands back the picture's file; it goes to the server as this deposit's front or back image.
        async void Capture(bool front)
        {
            var camera = new CameraHelper(null);
            camera.ImageCaptured += async (s, r) =>
            {
                if (r.Error != CameraCaptureError.NoErrors) return;
                var image = new DepositImage { ContentType = Path.GetExtension(r.ResultFilePath).TrimStart('.') == "png" ? "image/png" : "image/jpeg", Data = Convert.ToBase64String(r.ResultFileData) };
                var request = new DepositRequest();
                if (front) request.FrontImage = image; else request.BackImage = image;
                await API.GetAsync<DepositSetupResponse>(request, URIBuilder.GetSetupUri(), (m, answer) =>
                {
                    FrontStatus.Text = answer.FrontImage ? DepositsResources.CheckFrontLabel + ": " + DepositsResources.TapToRetake : "";
                    BackStatus.Text = answer.BackImage ? DepositsResources.CheckBackLabel + ": " + DepositsResources.TapToRetake : "";
                });
            };
            await camera.Capture();
        }

        void Account_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            account = e.Item as BankAccountReference;
            AccountLabel.Text = DepositsResources.DepositTo + ": " + account?.Nickname;
        }

        async void Cancel_Clicked(object sender, EventArgs e) => await Navigation.PopModalAsync();

        async void Next_Clicked(object sender, EventArgs e)
        {
            if (account == null) { await DisplayAlert(DepositsResources.MobileDeposit, DepositsResources.ErrorDepositAccount, ApiResource.OK); return; }
            var deposit = new DepositRequest
            {
                DepositAmount = decimal.TryParse(AmountEntry.Text?.TrimStart('$'), out decimal amount) ? amount : (decimal?)null,
                DepositAccountNbr = account.Reference,
                SelectedAccount = account,
                CheckNbr = CheckNumberEntry.Text,
            };
            await Navigation.PushModalAsync(new DepositsVerifyModalPage(deposit, this));
        }
    }
}
