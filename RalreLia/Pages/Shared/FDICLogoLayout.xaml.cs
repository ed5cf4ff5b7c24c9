/*
 * Builds a footer layout of FDIC and equal-housing notices. Most labels open the same FDIC link
 * resource when tapped. The phone and email labels are filled from BankPhones resources and open
 * tel:, mailto: or a formatted URI. The equal-housing logo is sized through DisplayUtils and
 * loaded as an embedded resource.
 */
using RalreLia.CustomRenderers.Base;
using RalreLia.CustomRenderers.Images;
using RalreLia.Resx;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Shared
{
	public partial class FDICLogoLayout : StackLayout
	{
		public FDICLogoLayout(bool setBackgroundColor = false)
		{
			InitializeComponent();
			// With the default false the footer is transparent and shows whatever is behind it.
			fdicLayout.BackgroundColor = (setBackgroundColor ? StaticData.StandardBackgroundColor : Color.Transparent);
			string Phone = Resx.R.String(() => BankPhones.FDIC);
			string Email = Resx.R.String(() => BankPhones.EmailBankAlerts);
			string eHLogo = Resx.R.Image(() => "equalhousing");

			// This label and the five after it open the same FDICLink resource when tapped.
			fdicFECU.RegisterClickCommand(async () => await HttpUtility.InvokeURI(Resx.R.String(() => FAQ.FDICLink)));

			fdicHeaderLabel.RegisterClickCommand(async () => await HttpUtility.InvokeURI(Resx.R.String(() => FAQ.FDICLink)));
			fdic1Label.RegisterClickCommand(async () => await HttpUtility.InvokeURI(Resx.R.String(() => FAQ.FDICLink)));
			// The phone number fills the {0} placeholder of the FDICTXT2 text.
			fdic2Label.String = string.Format(Resx.R.String(() => BankAlerts.FDICTXT2), Phone);
			fdic2Label.RegisterClickCommand(async () => await HttpUtility.InvokeURI(Resx.R.String(() => FAQ.FDICLink)));
			fdic3Label.RegisterClickCommand(async () => await HttpUtility.InvokeURI(Resx.R.String(() => FAQ.FDICLink)));
			fdicEqualHousingEqualOpportunity.RegisterClickCommand(async () => await HttpUtility.InvokeURI(Resx.R.String(() => FAQ.FDICLink)));

			fdicPhoneNumberLabel.String = Phone;
			// Prefixing "tel:" lets the tap hand the number to the platform's phone handler.
			fdicPhoneNumberLabel.RegisterClickCommand(async () => await HttpUtility.InvokeURI("tel:" + Phone));

			// A trailing space separates this label's text from the address label that follows it.
			fdicEmailLabel.String = Resx.R.String(() => BankAlerts.Email) + " ";
			// FAQ.NCUA is used as a format string, with Phone as {0} and Email as {1}.
			fdicEmailLabel.RegisterClickCommand(async () => await HttpUtility.InvokeURI(string.Format(Resx.R.String(() => FAQ.NCUA), Phone, Email)));

			fdicEmailAddressLabel.String = Email;
			fdicEmailAddressLabel.RegisterClickCommand(async () => await HttpUtility.InvokeURI("mailto:" + Email));

			fdicEqualHousingLabel1.String = Resx.R.String(() => BankAlerts.EqualHousing1);
			// Base size 60 by 39 is scaled by DisplayUtils for the current display.
			fdicEqualHousingLogo.WidthRequest =  DisplayUtils.GetRealBestImageWidth(60);
			fdicEqualHousingLogo.HeightRequest =  DisplayUtils.GetRealBestImageHeight(39);
			fdicEqualHousingLogo.Source = ImageSource.FromResource(eHLogo);
		}
	}
}
