/*
 * Holds the app's shared settings as public static fields of a partial static class, so any code
 * can read them without creating an instance. They cover image asset names, help and terms web
 * addresses, debit-card status codes and labels, user-facing message text, SVG icon file names and
 * cutoff times. None of the fields is readonly, so any caller can overwrite a value for the whole
 * process. Many image fields have no initializer and hold null until something assigns them.
 */
using System;
using System.Net.NetworkInformation;
using Xamarin.Forms;

namespace RalreLia
{
    public static partial class Constants
    {
        /// <summary>
        /// The image filename for the login logo
        /// </summary>
        public static string LoginLogoFileName = "VisualElements/ForestGreenLogo.png";
        /// <summary>
        /// Like the login logo, these asset paths include the VisualElements/ folder prefix, while
        /// the edit, trash and SVG names further down are bare file names, so the two groups must
        /// be resolved differently.
        /// </summary>
        public static string LoginLocateButtonImage = "VisualElements/LocateButton02.tiff";
        public static string LoginCallButtonImage = "VisualElements/CallButton01.png";
        public static string LoginUserName = "YOUR_USERNAME";
        public static string LoginPassword = "YOUR_PASSWORD";

        /// <summary>
        /// The image filename for the registration logo
        /// </summary>
        public static string LogoFileName;

        /// <summary>
        /// This field and the image-name fields that follow, down to BiometricsImage, have no
        /// initializer, so each reads as null until assigned at runtime; an image bound to one
        /// before that has no source.
        /// </summary>
        public static string LocateButtonImage;
        public static string CallButtonImage;

        public static string LocationExpandImage;
        public static string LocationUnExpandImage;

        public static string GreenViewCheckImage;
        public static string RedViewCheckImage;

        public static string BackToTopImage;

        public static string WUReceiveMoneyImage;
        public static string WUSendMoneyImage;
        public static string WUPrimaryImage;
        public static string WUMyWUImage;

        /// <summary>
        /// These two ad images keep the VisualElements/ prefix and fixed values, unlike the
        /// unassigned image fields around them.
        /// </summary>
        public static string MobileAdsFraudProtectionAd = "VisualElements/MobAd_id_200x67.png";
        public static string MobileAdsCreditScoreAd = "VisualElements/MobAd_ExpScore_200x67.png";

        public static string MenuLocationsImage;
        public static string MenuWUImage;
        public static string ShareImage;
        public static string HomeImprovementImage;
        public static string ReliImage;

        public static string Android_Up_Button;

        public static string LoginBackgroundImage;

        public static string EqualHousingGraphicImage;

        public static string TakePictureImage;
        public static string CheckFrontImage;
        public static string CheckBackEndorseImage;

        public static string GradientTermsImage;
        public static string DisclosureIndicatorImage;
        public static string ChevronRightBlackImage;

        public static string EmptyCheckBoxImage;
        public static string GreenCheckBoxImage;
        public static string GreyCheckBoxImage;

        public static string FingerprintImage;
        public static string FaceImage;
        public static string GeneralBiometricsImage;

        public static string FaceAccountOverviewImage;
        public static string GeneralBiometricsAccountOverviewImage;

        public static string ScoreGaugeBGImage;
        public static string ScoreGaugeBGErrorTapToRetryImage;
        public static string ScoreGaugeBGErrorTapToRetry_esImage;
        public static string ScoreGaugeBGTapToUpdateImage;
        public static string ScoreGaugeBGTapToUpdate_esImage;

        public static string ScoreHistoryBGImage;
        public static string ScoreHistoryBGPlusImage;
        
        public static string IdNotifyExperianImage;
        public static string IdNotifyExperian25PercentImage;
        public static string IdNotifyExperian50PercentImage;
        public static string AddEmailImage;

        public static string EditPencilImage;

        public static string SMSAuthenticationEnableImage;
        public static string SMSAuthenticationLgImage;

        public static string BiometricsImage;

        /// <summary>
        /// A plain int with no unit stated here; changing it changes every reader's value at once,
        /// because the field is shared and mutable.
        /// </summary>
        public static int MinHeight = 50;

        #region Urls
        /// <summary>
        /// Every entry in this region is a complete absolute address, so callers can open it
        /// directly without adding a base address or query string.
        /// </summary>
        public static string OnlineBanking = "https://onlinebanking.bank.example/mobile";
        public static string PrivacyPolicy = "https://www.bank.example/privacy-security-purchases.aspx#hfPrivacyStatements";
        public static string OnlineBankingTerms = "https://help.onlinebanking.bank.example/mobile/help/termsofuse.aspx";
        public static string WesternUnionTerms = "https://help.onlinebanking.bank.example/mobile/help/WUMobileTOU.aspx";
        public static string MobileDepositTerms = "https://help.onlinebanking.bank.example/mobile/help/mdctou.aspx";
        public static string BillPaymentTerms = "https://digitalwallet.bank.example/billpay/p/Terms_and_Conditions.aspx";
        public static string MobileDepositGuide = "https://help.onlinebanking.bank.example/mobile/help/MobileDepositUserGuide.pdf";
        public static string EStatementsTerms = "https://help.onlinebanking.bank.example/mobile/help/mobilestatementsdisc.pdf";
        public static string SampleStatement = "https://help.onlinebanking.bank.example/mobile/help/SampleStatement.pdf";
        public static string DigitalWalletsTerms = "https://digitalwallet.bank.example/billpay/Wallet_Terms.aspx";
        public static string MobileAdsFraudProtectionAdURL = "http://www.ads.example/df1412";
        public static string CardManagementTerms = "https://www.fisglobal.com/-/media/fisglobal/files/miscellaneous/privacypolicy.pdf";
        public static string CreditScoreTerms = "https://www.apps.example/apps.aspx?psw=mcctou&BackBtnText=Back&enterprise=mcctou";
        public static string LearnAboutCreditScoreURL = "http://www.ads.example/df1415";
        public static string AutoPayURL = "https://help.onlinebanking.bank.example/mobile/help/SavingsConnect-AutoPayTermsandConditions.aspx";
        public static string P2PTerms = "https://onlinebanking.bank.example/Resources/docs/Pivotal_Payments_Terms.pdf";
        public static string SupportedDevicesAndVersions = "https://help.onlinebanking.bank.example/systemRequirements.aspx?iPad=Y";
        /// <summary>
        /// The query string, including the state code, is part of the constant, so every caller
        /// gets the same state-specific page unless it builds its own address.
        /// </summary>
        public static string ContactUs = "https://help.onlinebanking.bank.example/mobile/help/FAQ.aspx?Cmd=ContactUs&StateCode=TX";
        /// <summary>
        /// Parameters here follow the question mark as pipe-separated text rather than name=value
        /// pairs, so they cannot be passed through a standard query-string builder without changing
        /// the address.
        /// </summary>
        public static string AboutUs = "https://help.onlinebanking.bank.example/mobile/help/AboutUs.aspx?|StateCode|TX|StatePageName|ABOUT_PAGE";
        public static string FAQ = "https://help.onlinebanking.bank.example/mobile/help/FAQ.aspx?Cmd=FAQ";
        public static string PartnerRewardTerms = "https://digitalwallet.bank.example/p/Terms_and_Conditions.aspx";
        #endregion

        /// <summary>
        /// Stored as a double with no unit in the code; readers must agree on the unit themselves,
        /// since nothing here enforces it.
        /// </summary>
        public static double ToastDuration = 2000.0;
        public static double TabTopSpacing = 2.0;

        #region License status Membership Challenge Response Codes
        /// <summary>
        /// These codes are single-character strings, not numbers, so callers must compare them as
        /// strings: "0" never equals the integer 0. Each value in this group is distinct, so a
        /// received code matches at most one constant.
        /// </summary>
        public static string DebitCardOn = "0";
        public static string DebitCardOff = "1";
        public static string DebitCardRestricted = "2";
        public static string DebitCardError = "9";

        /// <summary>
        /// A letter rather than a digit, unlike the four codes above, so a check for digit-only
        /// codes would exclude it.
        /// </summary>
        public static string DebitCardGo = "G";

        /// <summary>
        /// These are display and comparison labels; the two "Disabled - ..." values contain spaces
        /// and a hyphen, so an exact string match needs that spacing.
        /// </summary>
        public static string DebitCardAllowed = "Allowed";
        public static string DebitCardBlocked = "Blocked";
        public static string DebitCardDisabledAllowed = "Disabled - Allowed";
        public static string DebitCardDisabledBlocked = "Disabled - Blocked";
        public static string DebitCardInStore = "Instore";
        public static string DebitCardInternational = "International";
        public static string DebitCardOnLine = "Online";
        public static string DebitCardATM = "ATM";

        /// <summary>
        /// Each editing action has an orange image for its enabled state and a gray one for its
        /// disabled state; swapping between the pairs is how a disabled state is shown.
        /// </summary>
        public static string EditImage = "EditOrange.png";
        public static string RemoveImage = "Trash_Orange.png";
        public static string DisabledEditImage = "Edit_Gray.png";
        public static string DisabledRemoveImage = "Trash_Gray.png";

        public static string GoImage = "Go_Orange.png";
        #endregion
        #region MessageChallenge Messages
        /// <summary>
        /// The embedded \n sequences force line breaks at fixed points, so editing the wording may
        /// also require moving the breaks to keep the layout.
        /// </summary>
        public static string CreditScoreMessage = "See the status of your Experian® Credit Score.";
        public static string CreditScoreShowDataAfterRetryMessage = "Tap Refresh below or check your internet \nconnection and try again.";
        public static string CreditScoreUnEnrollMesage = "While the Experian® Credit \nScore Program price has doubled, you may use your free IdNotify Credit Monitoring for 30 days from your enrollment date. \nProvide your password to continue.";
        public static string VerifyIdentityMessage = "Verify identity to enable login with fingerprint.";
        public static string AuthenticationResponselMessage = "Complete the authentication process \nto access your Account Overview.";
        /// <summary>
        /// Message and questions are formatted with the name of the affualted person which is an embedded format string in its own right.
        /// The spaces in the message are to make it look nice centered verticaly, so the questions appear at the same height as the affalited persons name
        /// </summary>
        public static string AuthenticationResponseP2PMessage = "\r\n \r\n \r\n \r\n Complete the authentication process\r\n to send the funds to \r\n{0}.";
        /// <summary>
        /// Contains a {0} placeholder like the P2P message above, so it must go through
        /// string.Format with the recipient text; shown raw, the braces appear literally.
        /// </summary>
        public static string AuthenticationResponseP2PAuthenticatedMessage = "Authentication complete.  \r\n \r\n{0}.";
        public static string P2PSecurityChallengeReturn = "Authentication is required to use the selected service";
        public static string PasswordRecoveryMessage = "Complete process to access your account and \nchange your password.";
        public static string BiometricChallengeResponseMessage = "Fingerprint is now available for Mobile Banking. Touch the display button below to log in.";
        /// <summary>
        /// Unlike its neighbours, this message has no embedded line breaks, so it is left to wrap
        /// by the label that displays it.
        /// </summary>
        public static string AddEmailOfferChallengeResponseMessage = "Your account overview can only be displayed if we have your email address on file. Please provide your email address below to view your detail account information. ";
        /// <summary>
        /// These terms messages are complete sentences with no placeholders, so they can be shown
        /// as they are, without formatting.
        /// </summary>
        public static string NewOnlineServicesAgreementMessage = "To access the selected service, you must read and accept Sytador's service agreements, including the most recent version of the Online and Mobile Banking Agreement and Disclosure.";
        public static string NewManageDebitCardsTermsMessage = "To access the Manage Debit Cards service, you must read and accept terms of use and privacy policy specific to this service.";
        public static string NewCreditScoreTermsMessage = "To access the Credit Score service, you must read and accept Sytador's Credit Score's terms of service agreement.";
        public static string NewStatementsTermsMessage = "To access the Statements service, you must read and accept Sytador's E-Statements Disclosure terms of use agreements.";
        public static string NewMobileDepositsTermsMessage = "To access the Mobile Deposits service, you must read and accept Sytador's Mobile Deposits Terms of Use agreements.";
        public static string NewBillPayTermsMessage = "To access the Bill Payment service, you must read and accept Sytador's Digital Wallet and Bsll Payment Terms and Conditions.";
        public static string EnableBiometricDialogMessage = "Complete authentication to enable fingerprint";
        public static string DisableBiometricDialogMessage = "Complete authentication to disable fingerprint";
        public static string DisplayPasswordChangedToastMessage = "Your password has been changed.";
        #endregion
        #region SVG Icons
        /// <summary>
        /// Icon entries are bare SVG file names with no folder, so the loader that reads them
        /// decides where they are found.
        /// </summary>
        public static string SVGHome = "Home_Nav.svg";
        public static string SVGDeposit = "DepositFund.svg";
        public static string SVGTransfers = "Transfer.svg";
        public static string SVGBillPay = "Calendar.svg";
        public static string SVGP2P = "P2P.svg";
        public static string SVGDebitCard = "Debit.svg";
        public static string SVGStatements = "PhoneEnvelop.svg";
        public static string SVGTaxDocuments = "Documents.svg";
        public static string SVGContactPreferences = "HamburgerMore.svg";
        public static string SVGSecurity = "Shield.svg";
        /// <summary>
        /// SVGContactUs and SVGLocations hold the same file name, so changing the shared file
        /// changes both menu icons.
        /// </summary>
        public static string SVGContactUs = "Pin.svg";
        public static string SVGLocations = "Pin.svg";
        public static string SVGLoanApplication = "LoanApp.svg";
        public static string SVGLogOut = "Logout.svg";
        public static string SVGAddressBook = "AddressBook.svg";


        public static string SVGClock = "Clock.svg";
        public static string SVGQuestionSquare = "QuestionSquare.svg";
 
        public static string SVGUsername = "Username.svg";
        public static string SVGPassword = "Password.svg";
        /// <summary>
        /// Unlike the rest of this region, this field has no SVG prefix in its name, though its
        /// value is still an SVG file name.
        /// </summary>
        public static string BellExclamation = "BellExclamation.svg";
 
        public static string SVGCopyPaste = "CopyPaste.svg";
        public static string SVGMyRewards = "MyRewards.svg";
        public static string SVGCash = "Cash.svg";
        public static string SVGDirectDeposits = "DirectDeposit.svg";
        public static string SVGRewardsTrophy = "RewardsTrophy.svg";
        public static string SVGHighInterest = "HighInterest.svg";
        public static string SVGDebitCards = "DebitCard.svg";
        public static string SVGRewards = "Rewards.svg";
        public static string SVGStayInTheKnow = "StayInTheKnow.svg";
        public static string SVGFDICLogo = "FDIC.svg";
        /// <summary>
        /// Holds the same file name as SVGFDICLogo, so both fields currently display the same
        /// image.
        /// </summary>
        public static string SVGFDICLogoRev = "FDIC.svg";
        #endregion

        /// <summary>
        /// Bare PNG names like the edit and trash images, without the VisualElements/ prefix.
        /// </summary>
        public static string SuccessImage = "Success.png";
        public static string InfoImage = "Information_Admin.png";

        /// <summary>
        /// A TimeSpan carries no time zone, so a caller comparing against this cutoff must first
        /// convert the current time into the zone the comment names; new TimeSpan(20, 0, 0) is 20
        /// hours after midnight.
        /// </summary>
        public static System.TimeSpan TransferCutOffTimeCT = new System.TimeSpan(20, 0, 0); //8pm CT
        /// <summary>
        /// new TimeSpan(18, 0, 0) is 18 hours after midnight, two hours before the transfer cutoff
        /// above, under the same time-zone rule.
        /// </summary>
        public static System.TimeSpan BillpayCutOffTimeCT = new System.TimeSpan(18, 0, 0);  //6pm CT

        /// <summary>
        /// Number words stored as strings, so the text can be looked up by name instead of
        /// repeating literals.
        /// </summary>
        public static string One = "One";
        public static string Two = "Two";
        public static string Three = "Three";
        public static string Four = "Four";
        public static string Five = "Five";
        public static string Six = "Six";
        public static string Seven = "Seven";
        public static string Eight = "Eight";
        /// <summary>
        /// Contains the registered-trademark sign in its text, the same character that Registered
        /// below holds on its own.
        /// </summary>
        public static string Nice = "IDNotify®NIICE";
        /// <summary>
        /// A single-character string holding the registered-trademark sign, for appending to names
        /// at runtime.
        /// </summary>
        public static string Registered = "®";
    }
}
