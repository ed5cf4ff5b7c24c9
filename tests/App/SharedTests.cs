using System.Linq;
using System.Threading.Tasks;
using RalreLia;
using RalreLia.Converters;
using RalreLia.Helpers;
using Rg.Plugins.Popup.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using RalreLia.CustomRenderers;
using Syncfusion.XForms.Buttons;
using Xunit;
using static Tests.App.AppHarness;

namespace Tests.App
{
	[Collection(AppHarness.Collection)]
	public class SharedTests
	{
		[Fact]
		public void DeniedPermissionOffersTheSettingsAndAsksAgain()
		{
			using var bank = StartBank(out string url);
			StartApp(url);
			Permissions.Status = PermissionStatus.Denied;
			try
			{
				EssentialsRequests.Clear();
				Task<PermissionStatus> asked = null;
				Pump(() => (asked = EssentialsHelper.IsAllowedPermission(new Permissions.Camera(), "Camera", "Allow the camera")) != null);
				Assert.True(Pump(() => PopupNavigation.Instance.PopupStack.Count > 0));
				var dialog = PopupNavigation.Instance.PopupStack.Last();
				dialog.VisibleDescendants().OfType<Button>().First(b => b.Text == Strings.Settings).SendClicked();
				Assert.True(Pump(() => asked.IsCompleted));
				Assert.Equal(PermissionStatus.Denied, asked.Result);
				Assert.Contains(EssentialsRequests.All, r => r.Kind == "Settings");
			}
			finally { Permissions.Status = PermissionStatus.Granted; }
		}

		[Fact]
		public void StringClassesReadTheirEmbeddedStrings()
		{
			Assert.Equal("Biometric Login", SecurityResources.BiometricTitleText);
			Assert.Equal("Yes, cancel.", ButtonTextResources_es.YesCancelButtonText);
		}

		[Fact]
		public void SwitchChangeBecomesExtendedArgsNamedByTheParameter()
		{
			var args = (ExtendedSwitchStateChangedEventArgs)new ExtendedSwitchStateChangedEventArgsConverter()
				.Convert(new SwitchStateChangedEventArgs { NewValue = true, OldValue = false }, null, "Checking 1234", null);
			Assert.Equal((true, false, "Checking 1234"), (args.NewValue, args.OldValue, args.ExtendedState));
			Assert.Null(new ExtendedSwitchStateChangedEventArgsConverter().Convert("not a switch change", null, null, null));
		}
	}
}
