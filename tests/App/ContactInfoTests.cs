using System.Linq;
using RalreLia;
using RalreLia.Authentication.ContactInformation;
using RalreLia.Authentication.ContactInformation.Views;
using BankServer;
using Syncfusion.XForms.Buttons;
using RalreLia.Helpers.Controls;
using Xamarin.Forms;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class ContactInfoTests
	{
		static RalreLia.App OpenContactInfo(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "jdoe", "Sytador#2024");
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			OnMain(() => menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Contact Information")));
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage && app.VisiblePage.FindByName<StackLayout>("PhoneList").Children.Count > 0));
			return app;
		}

		// Taps run on the app's main thread, as the host does, so the answers come back there.
		static void OnMain(System.Action tap) => Pump(() => { tap(); return true; });

		static System.Collections.Generic.List<string> Emails(RalreLia.App app) =>
			app.VisiblePage.FindByName<StackLayout>("EmailList").Children.OfType<EMailStackView>().Select(v => v.FindByName<Label>("emailAddress1").Text).ToList();

		static void SaveEmail(RalreLia.App app, string address)
		{
			app.VisiblePage.FindByName<TitledEntry>("EmailEntry").Entry.Text = address;
			OnMain(() => Button(app.VisiblePage, "Save").SendClicked());
		}

		[Fact]
		public void TheLandingListsTheAddressesAndPhonesOnFile()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			Assert.Equal(new[] { "jdoe@mail.example", "john.doe@work.example" }, Emails(app));
			Assert.Equal(2, app.VisiblePage.FindByName<StackLayout>("PhoneList").Children.OfType<PhoneStackView>().Count());
		}

		[Fact]
		public void AddingAnEmailSavesItAndListsIt()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			OnMain(() => Button(app.VisiblePage, "Add Email").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is AddEditEmailPage));
			SaveEmail(app, "jd@new.example");
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage && Emails(app).Count == 3));
			Assert.Equal("jd@new.example", Emails(app).Last());
		}

		[Theory]
		[InlineData("", "Enter an e-mail address.")]
		[InlineData("jdoe@mail", "Enter a valid e-mail address.")]
		public void AMalformedAddressIsRefusedBeforeItIsSent(string address, string message)
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			OnMain(() => Button(app.VisiblePage, "Add Email").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is AddEditEmailPage));
			SaveEmail(app, address);
			Assert.True(Pump(() => app.VisiblePage.FindByName<Label>("DuplicateEmailErrorLabel").IsVisible));
			Assert.Equal(message, app.VisiblePage.FindByName<Label>("DuplicateEmailErrorLabel").Text);
			Assert.IsType<AddEditEmailPage>(app.VisiblePage);
		}

		[Fact]
		public void AnAddressAlreadyOnFileOpensTheAlreadyExistsPage()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			OnMain(() => Button(app.VisiblePage, "Add Email").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is AddEditEmailPage));
			SaveEmail(app, "John.Doe@work.example");
			Assert.True(Pump(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.LastOrDefault() is EmailAlreadyExistPage));
			OnMain(() => Button(Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Last(), "OK").SendClicked());
			Assert.True(Pump(() => Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopupStack.Count == 0));
			Assert.IsType<AddEditEmailPage>(app.VisiblePage);
		}

		[Fact]
		public void EditingAnAddressChangesItInPlace()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			var work = app.VisiblePage.FindByName<StackLayout>("EmailList").Children.OfType<EMailStackView>().ElementAt(1);
			OnMain(() => work.VisibleDescendants().OfType<Button>().First(b => b.Text == "Edit").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is AddEditEmailPage));
			Assert.Equal("john.doe@work.example", app.VisiblePage.FindByName<TitledEntry>("EmailEntry").Entry.Text);
			SaveEmail(app, "jdoe@office.example");
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage && Emails(app).Contains("jdoe@office.example")));
			Assert.Equal(new[] { "jdoe@mail.example", "jdoe@office.example" }, Emails(app));
		}

		static System.Collections.Generic.List<PhoneStackView> Phones(RalreLia.App app) =>
			app.VisiblePage.FindByName<StackLayout>("PhoneList").Children.OfType<PhoneStackView>().ToList();

		static void OpenPhone(RalreLia.App app, int row)
		{
			var tap = row < 0 ? Button(app.VisiblePage, "Add Phone") : Phones(app)[row].VisibleDescendants().OfType<Button>().First(b => b.Text == "Edit");
			OnMain(() => tap.SendClicked());
			Assert.True(Pump(() => app.VisiblePage is AddEditPhonePage));
		}

		static void SavePhone(RalreLia.App app, string number, string nickname = null)
		{
			app.VisiblePage.FindByName<TitledEntry>("PhoneEntry").Entry.Text = number;
			if (nickname != null) app.VisiblePage.FindByName<TitledEntry>("NicknameEntry").Entry.Text = nickname;
			OnMain(() => Button(app.VisiblePage, "Save").SendClicked());
		}

		static string PhoneError(RalreLia.App app) =>
			Pump(() => app.VisiblePage.FindByName<Label>("PhoneErrorLabel").IsVisible) ? app.VisiblePage.FindByName<Label>("PhoneErrorLabel").Text : null;

		[Fact]
		public void AddingAPhoneTakesItsCountryLineTypeAndUsage()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			OpenPhone(app, -1);
			var form = app.VisiblePage;
			OnMain(() => Button(form, "Country Code").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is CountryCodeSelectionPage));
			var list = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			OnMain(() => list.NotifyRowTapped(list.ItemCells.ToList().FindIndex(c => (c as TextCell)?.Text == "Canada (+1)")));
			Assert.True(Pump(() => app.VisiblePage == form && form.FindByName<Label>("CountryLabel").Text == "Canada"));
			form.FindByName<SfRadioButton>("LandlineRadio").IsChecked = true;
			form.FindByName<SfRadioButton>("PersonalRadio").IsChecked = true;
			SavePhone(app, "613-555-0100", "Cottage");
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage && Phones(app).Count == 3));
			var added = Phones(app).Last();
			Assert.Equal(("+1 6135550100", "Landline", "Cottage"), (added.PhoneNumber, added.PhoneType, added.PhoneNickname));
		}

		[Theory]
		[InlineData("", "Enter a phone number.")]
		[InlineData("555-01", "Enter a valid phone number.")]
		[InlineData("555 0177", "This phone number is already on file.")]
		public void APhoneNumberThatDoesNotFitOrIsOnFileIsRefused(string number, string message)
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			OpenPhone(app, -1);
			SavePhone(app, number);
			Assert.Equal(message, PhoneError(app));
			Assert.IsType<AddEditPhonePage>(app.VisiblePage);
		}

		[Fact]
		public void EditingAPhoneKeepsItsCountryAndChangesIt()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			OpenPhone(app, 1);
			Assert.True(Pump(() => app.VisiblePage.FindByName<TitledEntry>("PhoneEntry").Entry.Text == "5550177"));
			Assert.Equal("United States", app.VisiblePage.FindByName<Label>("CountryLabel").Text);
			Assert.True(app.VisiblePage.FindByName<SfRadioButton>("MobileRadio").IsChecked);
			SavePhone(app, "5550188", "Desk");
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage && Phones(app)[1].PhoneNumber == "+1 5550188"));
			Assert.Equal(2, Phones(app).Count);
			Assert.Equal("Desk", Phones(app)[1].PhoneNickname);
		}

		[Fact]
		public void SMSIsEnabledOnlyWithTheCodeTheServerSent()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			Outbox.Sent.TryRemove("+15550142", out _);
			OnMain(() => Phones(app)[0].FindByName<SfButton>("SMSEnableButton").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is VerifySMSPage && Outbox.Sent.ContainsKey("+15550142")));
			var page = app.VisiblePage;
			string code = Outbox.Sent["+15550142"];
			page.FindByName<TitledEntry>("CodeEntry").Entry.Text = code == "123456" ? "654321" : "123456";
			OnMain(() => Button(page, "Verify").SendClicked());
			Assert.True(Pump(() => page.FindByName<Label>("SMSErrorLabel").IsVisible));
			Assert.Equal("The verification code you entered is incorrect.", page.FindByName<Label>("SMSErrorLabel").Text);
			Assert.True(Pump(() => Button(page, "Verify").Command.CanExecute(null)));
			page.FindByName<TitledEntry>("CodeEntry").Entry.Text = code;
			OnMain(() => Button(page, "Verify").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage && Phones(app)[0].FindByName<Frame>("SMSEnabledFrame").IsVisible));
			Assert.False(Phones(app)[1].FindByName<Frame>("SMSEnabledFrame").IsVisible);
		}

		[Fact]
		public void APhoneThatCannotTakeTextsIsNotVerified()
		{
			using var bank = StartBank(out string url);
			var app = OpenContactInfo(url);
			OnMain(() => Phones(app)[1].FindByName<SfButton>("SMSEnableButton").SendClicked());
			Assert.True(Pump(() => Page.PendingAlerts.Any(a => !a.IsAnswered)));
			var alert = Page.PendingAlerts.First(a => !a.IsAnswered);
			Assert.Equal("This phone cannot receive text messages.", alert.Message);
			OnMain(() => alert.Dismiss());
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage));
			Assert.False(Outbox.Sent.ContainsKey("+15550177"));
		}

		static RalreLia.App SignInToTheOffer(string url)
		{
			var app = StartApp(url);
			SignIn(app.VisiblePage, "mlee", "Offer#2024");
			Assert.True(Pump(() => app.VisiblePage is RalreLia.Authentication.Offers.AddEmailOfferPage));
			return app;
		}

		[Fact]
		public void TheOfferAtSignInPutsTheAddressOnFile()
		{
			using var bank = StartBank(out string url);
			var app = SignInToTheOffer(url);
			app.VisiblePage.FindByName<Entry>("EmailEntry").Text = "maria.lee@mail.example";
			OnMain(() => Button(app.VisiblePage, "Save").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			var menu = app.VisiblePage.VisibleDescendants().OfType<ListView>().Single();
			OnMain(() => menu.NotifyRowTapped(menu.ItemCells.OfType<TextCell>().ToList().FindIndex(c => c.Text == "Contact Information")));
			Assert.True(Pump(() => app.VisiblePage is ContactInfoLandingPage && Emails(app).Count == 1));
			Assert.Equal("maria.lee@mail.example", Emails(app)[0]);
		}

		[Fact]
		public void AMalformedOfferedAddressIsRefusedAndNotNowGoesOnWithout()
		{
			using var bank = StartBank(out string url);
			var app = SignInToTheOffer(url);
			var offer = app.VisiblePage;
			offer.FindByName<Entry>("EmailEntry").Text = "maria.lee@mail";
			OnMain(() => Button(offer, "Save").SendClicked());
			Assert.True(Pump(() => offer.FindByName<Label>("ErrorLabel").IsVisible));
			Assert.Equal("Enter a valid e-mail address.", offer.FindByName<Label>("ErrorLabel").Text);
			OnMain(() => Button(offer, "Not Now").SendClicked());
			Assert.True(Pump(() => app.VisiblePage is MainMenuPage));
			Assert.IsType<RalreLia.Authentication.Offers.AddEmailOfferPage>(SignInToTheOffer(url).VisiblePage);
		}
	}
}
