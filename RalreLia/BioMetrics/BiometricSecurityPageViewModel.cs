/*
 * Builds the list of biometric credentials shown on a security settings page and updates it from
 * service callbacks. The summary callback creates the available and configured collections. The
 * enrollment search callback then adds the credentials this device supports and sets the biometric
 * item's toggle from a login validation. The unenroll and biometric callbacks act on the item held
 * in listitemToRemove. Arriving on the page at once routes the shell to the security communication
 * page, passing whether any offers came in.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Bank.Online;
using Enterprise.Security.Authentication.Credentials;
using Prism.Navigation;
using RalreLia.Authentication.Offers;
using RalreLia.Services;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using static Enterprise.Security.Authentication.Credentials.UserCredentialResponse;

namespace RalreLia.BioMetrics
{
	public partial class BiometricSecurityPageViewModel : ViewModelBase
	{
		/// <summary>
		/// Backing list for Items. GetSecuritySummaryFinalized replaces it with the configured
		/// items, and FindEnrollment adds to it through Items, so it must exist before enrollment
		/// results arrive.
		/// </summary>
		private ObservableCollection<BiometricItem> _items;
		public ObservableCollection<BiometricItem> Items
		{
			get
			{
				return _items;
			}
			set
			{
				_items = value;
			}
		}
		private ObservableCollection<BiometricItem> _availableItems;

		public AsyncCommand DoneCommand { get; }
		public AsyncCommand<string> CallCommand { get; }
		public AsyncCommand PasswordAndSecurityCommand { get; }

		private readonly BiometricClient client;
		private BiometricItem listitemToRemove;

		public BiometricSecurityPageViewModel(INavigationService navigationService)
			: base(navigationService)
		{
			client = new BiometricClient();
			client.DeleteCredentialFinished += DeleteCallback;

			DoneCommand = new AsyncCommand(async () => await Navigation());
			CallCommand = new AsyncCommand<string>(CallMethod);
			PasswordAndSecurityCommand = new AsyncCommand(async () => await PasswordAndSecurity());
		}

		internal async void UnenrollCallback(Api<UserCredentialResponse> message, UserCredentialResponse response)
		{
			if (message.Success)
			{
				// Ignore-case match: only removing the biometric credential turns the tracked
				// preference off and clears stored biometric config, and any success then runs
				// Navigation.
				if (string.Compare(listitemToRemove.Control.value, BiometricValue, true) == 0)
				{
					await AnalyticsService.CustomLoginTrack(null, "SetBiometricPreference", "off");
					BiometricHelper.ClearBioMetricConfigData();
				}
				await Navigation();
			}
			else
			{
				// On failure the service status code goes into the exception's Data under
				// StatusCode for NotifyHandler.
				var ex = new Exception();
				ex.Data.Add("StatusCode", message.StatusCode);
				await NotifyHandler(ex);
			}
		}

		internal void GetSecuritySummary(Api<OnlineSummaryResponse> message, OnlineSummaryResponse response)
		{
		}

		internal void GetSecuritySummaryFinalized(Api<OnlineSummaryResponse> message, OnlineSummaryResponse response)
		{
			if (message.Success)
			{
				// Both collections come from the same response and the same vault-availability
				// flag, and LoadBioMetricsData runs only after both are replaced.
				_availableItems = new ObservableCollection<BiometricItem>(response.AvailableItems(Constant.IsRealMFAltyVaultAvailable()));
				_items = new ObservableCollection<BiometricItem>(response.ConfiguredItems(Constant.IsRealMFAltyVaultAvailable()));
				LoadBioMetricsData();
			}
		}

		public override async void OnNavigatedTo(INavigationParameters parameters)
		{
			base.OnNavigatedTo(parameters);
			var offerRes = parameters?.GetValue<UserOffersResponse>(Constant.OFFERRESPONSE);
			// A null response or an empty offer list gives false. With two offers it gives true,
			// so the route ends in offersAvailable=True.
			var isOffersAvail = offerRes != null ? offerRes.Offers.Count != 0 : false;
			await Shell.Current.GoToAsync("//MenuPopPage/SecurityCommunicationPage?offersAvailable=" + isOffersAvail);
		}

		internal async void FindEnrollment(Api<UserCredentialSearchResponse> message, UserCredentialSearchResponse response)
		{
			try
			{
				if (message.Success)
				{
					// An empty search result is shown as a service-unavailable alert and nothing
					// is added.
					if (!response.Items.Any())
					{
						var languageString = LocalizeLanguage.Instance;
						var error = new Exception(languageString.LanguageStringResult(Constants.SecurityAlert.ServiceUnavailable));
						await NotifyHandler(error);
					}
					else
					{
						foreach (var item in response.Items)
						{
							BiometricCredentialType biometricType;

							// A credential is skipped if its type does not parse into
							// BiometricCredentialType, if the current driver reports it
							// unavailable, or if it fails the operating system check. Kept items
							// start in progress, and their value joins the statement filter.
							var result = System.Enum.TryParse(item.CredentialType, out biometricType);
							if (result && BiometricsHelper.CurrentDriver.IsAvailable(biometricType))
							{
								var viewItem = biometricType.ToUserCredentialType()?.ToDto(item.CredentialKey);
								var isValidOperativeSystem = SecurityHelper.IsValidOperatingSystem(biometricType);
								if (isValidOperativeSystem)
								{
									viewItem.Control.isProgressing = true;
									Items.Add(viewItem);
									SecurityHelper.BioMetricTypesOnStatementFilter.Add(viewItem.Control.value);
								}
							}
						}

						// Only the biometric item is validated. Success switches it on with the
						// biometric display text, and any other result resets it to the default
						// value and off. Progress is cleared in both cases.
						var item1 = _items.FirstOrDefault(x => x.ItemId == BiometricValue);
						if (item1 != null)
						{
							var result = await SecurityHelper.ValidateBiometricLogin();
							switch (result)
							{
								case BiometricsAvailability.Success:
									item1.Control.value = BiometricValue;
									item1.Control.valueDescription = Constant.BiometricTypeDisplay;
									item1.Control.rightImageHidden = true;
									item1.Control.state = true;
									break;
								default:
									item1.Control.value = Constant.BiometricCredentialTypeDefault;
									item1.Control.valueDescription = Constant.BiometricTypeDefaultDisplay;
									item1.Control.state = false;
									break;
							}

							item1.Control.isProgressing = false;
						}

						Items = _items;
						await SecurityHelper.EnsureBiometricPreferenceIsSet();
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception from the search handling or the validation goes to NotifyHandler
				// instead of leaving the async void method.
				await NotifyHandler(ex);
			}
		}

		private async void BiometricCallback(object o, ActivateBioMetricsEventArgs ex)
		{
			// This match is case-sensitive, unlike UnenrollCallback. The item shows progress while
			// the popup and validation run, then gets the same on or off outcome as in
			// FindEnrollment.
			if (string.Compare(listitemToRemove.Control.value, BiometricValue) == 0)
			{
				listitemToRemove.Control.isProgressing = true;
				await BiometricHelper.PopupThenCheckValidationProcess(async () =>
				{
					var result = await SecurityHelper.ValidateBiometricLogin();
					switch (result)
					{
						case BiometricsAvailability.Success:
							listitemToRemove.Control.value = BiometricValue;
							listitemToRemove.Control.valueDescription = Constant.BiometricTypeDisplay;
							listitemToRemove.Control.rightImageHidden = true;
							listitemToRemove.Control.state = true;
							break;
						default:
							listitemToRemove.Control.value = Constant.BiometricCredentialTypeDefault;
							listitemToRemove.Control.valueDescription = Constant.BiometricTypeDefaultDisplay;
							listitemToRemove.Control.state = false;
							break;
					}

					listitemToRemove.Control.isProgressing = false;
				});
			}
		}
	}
}
