/*
 * Shows a one-row biometrics FAQ page. The row is chosen at construction from
 * StaticData.ShowBiometricFaq and, when that flag is set, from the biometric type reported by
 * ISingleSignOnService. FillOutScreen runs in the constructor and again on each OnAppearing,
 * refreshing a label, a button command and a device id from StaticData and the service. The
 * toolbar button pops either to the root or to the previous page, depending on the constructor
 * flag.
 */
using System;
using System.Collections.Generic;
using Bank.Online.Security;
using RalreLia.Pages.Faq;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RalreLia.FontAwesomeIcon;

namespace RalreLia.Pages.Faq
{
	public partial class BiometricsPage : ContentPage
	{
		public BiometricsPage(bool _bSinglePageExit = false)

		{
			InitializeComponent();

			// Runs before the toolbar and list are set up. It touches only lblTouchID,
			// btnJoyfulMoments and lblDeviceIdText.
			FillOutScreen();

			ToolbarItem next = new ToolbarItem();
			next.Text = Resx.R.String(() => Common.MobileBank);
			next.Clicked += async (sender, e) =>
			{
				if (_bSinglePageExit == false)
				{
					await Navigation.PopToRootAsync(true);
				}
				else
				{

					await Navigation.PopAsync(true);
				}
			};
			ToolbarItems.Add(next);

			List<FaqBulletListItem> lstFaqBulletListItems = new List<FaqBulletListItem>();

			if (!StaticData.ShowBiometricFaq)
			{
				lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Lock, text = R.String(() => FAQ.TOUCH_ID_CONTENT), boldText = R.String(() => FAQ.AD_TOUCH_ID), questionMarkText = R.String(() => FAQ.TOUCH_ID_REQUIREMENTS) });
				bulletList.ItemsSource = lstFaqBulletListItems;
			}
			else
			{
				// The service is resolved from the container only on this branch. With
				// ShowBiometricFaq false, no lookup happens here.
				var services = App.Instance.PrismUnityApp.Container.GetInstance<ISingleSignOnService>();
				// Any biometric type other than FaceId gets the TOUCH_ID row.
				var isFaceId = (services.GetBiometricsType() == BiometricsTypes.FaceId);
				if (isFaceId)
				{
					lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Lock, text = R.String(() => FAQ.FACE_ID_CONTENT), boldText = R.String(() => FAQ.FACE_ID), questionMarkText = R.String(() => FAQ.FACE_ID_REQUIREMENTS) });
					bulletList.ItemsSource = lstFaqBulletListItems;
				}
				else
				{
					lstFaqBulletListItems.Add(new FaqBulletListItem { icon = FontAwesomeIcon.Lock, text = R.String(() => FAQ.TOUCH_ID_CONTENT), boldText = R.String(() => FAQ.AD_TOUCH_ID), questionMarkText = R.String(() => FAQ.TOUCH_ID_REQUIREMENTS) });
					bulletList.ItemsSource = lstFaqBulletListItems;
				}
			}




			bulletList.ItemSelected += async (sender, e) =>
			{
				if (e.SelectedItem == null)
				{
					return;
				}

				bulletList.SelectedItem = null;

				if (lstFaqBulletListItems.FindIndex(x => x == (FaqBulletListItem)e.SelectedItem) == 0)
				{
					// The list holds one row, so index 0 is the only case. The row's
					// questionMarkText is compared with the localized FACE_ID_REQUIREMENTS string
					// to pick the question and answer. Any other text, such as
					// TOUCH_ID_REQUIREMENTS, gives the touch pair.
					FaqDisplayPage simplePage = new FaqDisplayPage(R.String(() => FAQ.ACCOUNT_HEADER),
						((FaqBulletListItem)e.SelectedItem).questionMarkText == R.String(() => FAQ.FACE_ID_REQUIREMENTS) ? R.String(() => FAQ.FACE_ID_REQUIREMENTS) : R.String(() => FAQ.TOUCH_ID_REQUIREMENTS), ((FaqBulletListItem)e.SelectedItem).questionMarkText == R.String(() => FAQ.FACE_ID_REQUIREMENTS) ? R.String(() => FAQ.FACE_ID_REQUIREMENTS_ANSWER) : R.String(() => FAQ.TOUCH_ID_REQUIREMENTS_ANSWER),
						bSinglePageExit: StaticData.bFaqDisplayPageWireframeSelectedItemPopPageTrue);
					await Navigation.PushAsync(simplePage);
					return;
				}

			};

			PageBackgroundIcon(StaticData.faqIcon, scrollView);



		}
		/// <summary>
		/// Repeats FillOutScreen on every appearance, so StaticData.lblTouchID changes made while
		/// another page was shown are picked up on return.
		/// </summary>
		protected override void OnAppearing()
		{
			FillOutScreen();
		}

		private void FillOutScreen()
		{
			// Fields are filled only when StaticData.lblTouchID equals the localized TOUCH_ID
			// text. Otherwise every control keeps its previous value.
			if (StaticData.lblTouchID == R.String(() => FAQ.TOUCH_ID))
			{
				lblTouchID.String = StaticData.lblTouchID;
				// The command only stores LUCAPage in TempLUCAPage and clears PreviousPage. It
				// does not navigate.
				btnJoyfulMoments.Command = new Command(() =>
				{
					StaticData.TempLUCAPage = StaticData.LUCAPage;
					StaticData.PreviousPage = "";


				});

				// If resolving the service, reading the id or UnHex throws, the label is emptied.
				// IsVisible is set only on success, so after a failure it keeps whatever
				// visibility it had.
				try
				{
					var services = App.Instance.PrismUnityApp.Container.GetInstance<ISingleSignOnService>();
					lblDeviceIdText.String = services.GetDeviceId().UnHex();
					lblDeviceIdText.IsVisible = true;
				}
				catch (Exception)
				{
					lblDeviceIdText.String = string.Empty;
				}
			}
		}
	}
}
