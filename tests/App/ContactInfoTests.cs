using System.Linq;
using RalreLia;
using RalreLia.Authentication.ContactInformation;
using RalreLia.Authentication.ContactInformation.Views;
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
	}
}
