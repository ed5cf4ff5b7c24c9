namespace RalreLia {
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DebitCardResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DebitCardResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (object.ReferenceEquals(DebitCardResources.resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreLia.Monkey.DebitCard.DebitCardResources", typeof(DebitCardResources).Assembly);
                    DebitCardResources.resourceMan = temp;
                }
                return DebitCardResources.resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                DebitCardResources.resourceCulture = value;
            }
        }

        public static string AllowedText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AllowedText", resourceCulture);
            }
        }

        public static string AreYouSureCancel {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AreYouSureCancel", resourceCulture);
            }
        }

        public static string ATMText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ATMText", resourceCulture);
            }
        }

        public static string BlockedByTransactonText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BlockedByTransactonText", resourceCulture);
            }
        }

        public static string BlockedText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BlockedText", resourceCulture);
            }
        }

        public static string CancelText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CancelText", resourceCulture);
            }
        }

        public static string CardError {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardError", resourceCulture);
            }
        }

        public static string CardErrorMessageText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardErrorMessageText", resourceCulture);
            }
        }

        public static string CardHolderLabelText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardHolderLabelText", resourceCulture);
            }
        }

        public static string CardLostOrStolen {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardLostOrStolen", resourceCulture);
            }
        }

        public static string CardLostOrStolenPhoneNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardLostOrStolenPhoneNumber", resourceCulture);
            }
        }

        public static string CardPrimaryAccountLabelText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardPrimaryAccountLabelText", resourceCulture);
            }
        }

        public static string CardRestricted {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardRestricted", resourceCulture);
            }
        }

        public static string CardStatusLabelText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardStatusLabelText", resourceCulture);
            }
        }
        
        public static string CardStatusOff {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardStatusOff", resourceCulture);
            }
        }
        
        public static string CardStatusOn {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardStatusOn", resourceCulture);
            }
        }
        
        public static string CloseText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CloseText", resourceCulture);
            }
        }
        
        public static string CustomerCarePhoneNumber {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CustomerCarePhoneNumber", resourceCulture);
            }
        }
        
        public static string DebitCardOffToastMessage {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DebitCardOffToastMessage", resourceCulture);
            }
        }
        
        public static string DebitCardOnToastMessage {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DebitCardOnToastMessage", resourceCulture);
            }
        }
        
        public static string DollarSign {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DollarSign", resourceCulture);
            }
        }
        
        public static string ExitText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ExitText", resourceCulture);
            }
        }
        
        public static string HeaderDisclaimerText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("HeaderDisclaimerText", resourceCulture);
            }
        }
        
        public static string InStoreText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("InStoreText", resourceCulture);
            }
        }
        
        public static string InternationalAsterText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("InternationalAsterText", resourceCulture);
            }
        }
        
        public static string InternationalMoreText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("InternationalMoreText", resourceCulture);
            }
        }
        
        public static string InternationalText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("InternationalText", resourceCulture);
            }
        }
        
        public static string LimitErrorText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LimitErrorText", resourceCulture);
            }
        }
        
        public static string LimitExceededErrorText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LimitExceededErrorText", resourceCulture);
            }
        }
        
        public static string LimitNoDataErrorText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LimitNoDataErrorText", resourceCulture);
            }
        }
        
        public static string LimitTransactionToText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("LimitTransactionToText", resourceCulture);
            }
        }
        
        public static string NotSetText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NotSetText", resourceCulture);
            }
        }
        
        public static string OnLinePhoneText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("OnLinePhoneText", resourceCulture);
            }
        }
        
        public static string PerTransactionLimitText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerTransactionLimitText", resourceCulture);
            }
        }
        
        public static string SetLimitText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SetLimitText", resourceCulture);
            }
        }
        
        public static string TermsAndConditions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TermsAndConditions", resourceCulture);
            }
        }
        
        public static string TermsAndConditionsText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TermsAndConditionsText", resourceCulture);
            }
        }
        
        public static string TurnCardOffMessageText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOffMessageText", resourceCulture);
            }
        }
        
        public static string TurnCardOffMessageTextA {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOffMessageTextA", resourceCulture);
            }
        }
        
        public static string TurnCardOffMessageTextB {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOffMessageTextB", resourceCulture);
            }
        }
        
        public static string TurnCardOffText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOffText", resourceCulture);
            }
        }
        
        public static string TurnCardOffTitleText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOffTitleText", resourceCulture);
            }
        }
        
        public static string TurnCardOnMessageText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOnMessageText", resourceCulture);
            }
        }
        
        public static string TurnCardOnText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOnText", resourceCulture);
            }
        }
        
        public static string TurnCardOnTitleText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TurnCardOnTitleText", resourceCulture);
            }
        }
        
        public static string CardAccountAvailBalance {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardAccountAvailBalance", resourceCulture);
            }
        }
        
        public static string CardBlocked {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardBlocked", resourceCulture);
            }
        }
        
        public static string CardEndingFormat {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardEndingFormat", resourceCulture);
            }
        }
        
        public static string CardWithNoRestrictions {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardWithNoRestrictions", resourceCulture);
            }
        }
        
        public static string StatusText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("StatusText", resourceCulture);
            }
        }
        
        public static string ChangeLimitText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ChangeLimitText", resourceCulture);
            }
        }
        
        public static string RemoveLimitText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RemoveLimitText", resourceCulture);
            }
        }
        
        public static string AreYouSure {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AreYouSure", resourceCulture);
            }
        }
        
        public static string UpdateCardSettingsTitleText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UpdateCardSettingsTitleText", resourceCulture);
            }
        }
        
        public static string ApplyText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("ApplyText", resourceCulture);
            }
        }
        
        public static string DiscardChangesText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DiscardChangesText", resourceCulture);
            }
        }
        
        public static string SaveCardSettingsTextTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SaveCardSettingsTextTitle", resourceCulture);
            }
        }
        
        public static string SaveText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SaveText", resourceCulture);
            }
        }
        
        public static string SetLimitDialogText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SetLimitDialogText", resourceCulture);
            }
        }
        
        public static string UpdateCardSettingsText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UpdateCardSettingsText", resourceCulture);
            }
        }
        
        public static string UpdateCardToastMessageText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UpdateCardToastMessageText", resourceCulture);
            }
        }
        
        public static string USDText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("USDText", resourceCulture);
            }
        }
        
        public static string CardStatusUnavailable {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("CardStatusUnavailable", resourceCulture);
            }
        }
        
        public static string SaveOrDiscardCardSettingsText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SaveOrDiscardCardSettingsText", resourceCulture);
            }
        }
        
        public static string FirstTimeUserHeaderText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstTimeUserHeaderText", resourceCulture);
            }
        }

        public static string FirstTimeUserBulletItem1 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstTimeUserBulletItem1", resourceCulture);
            }
        }
        
        public static string FirstTimeUserBulletItem2 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstTimeUserBulletItem2", resourceCulture);
            }
        }
        
        public static string FirstTimeUserBulletItem3 {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstTimeUserBulletItem3", resourceCulture);
            }
        }
        
        public static string FirstTimeUserWantToLearnMoreText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstTimeUserWantToLearnMoreText", resourceCulture);
            }
        }
        
        public static string FirstTimeUserCardManagementFAQText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("FirstTimeUserCardManagementFAQText", resourceCulture);
            }
        }

        public static string DisabledText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DisabledText", resourceCulture);
            }
        }
        
        public static string GetStartedButtonText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("GetStartedButtonText", resourceCulture);
            }
        }
        
        public static string BackToAcceptTermsButtonText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("BackToAcceptTermsButtonText", resourceCulture);
            }
        }
        
        public static string AreYouSureQuestion {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("AreYouSureQuestion", resourceCulture);
            }
        }
        
        public static string MustAcceptTerms {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("MustAcceptTerms", resourceCulture);
            }
        }
        
        public static string TermsAndConditionDisclaimerText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("TermsAndConditionDisclaimerText", resourceCulture);
            }
        }
        
        public static string UnblockInternationalTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UnblockInternationalTitle", resourceCulture);
            }
        }
        
        public static string UnblockInternationalButtonText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UnblockInternationalButtonText", resourceCulture);
            }
        }
        
        public static string UnblockInternationalBodyText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UnblockInternationalBodyText", resourceCulture);
            }
        }
        
        public static string UnblockInternationalMessageText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UnblockInternationalMessageText", resourceCulture);
            }
        }

        public static string PerTransactionLimitInfoTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerTransactionLimitInfoTitle", resourceCulture);
            }
        }
        
        public static string PerTransactionMessageTextTop {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerTransactionMessageTextTop", resourceCulture);
            }
        }
        
        public static string PerTransactionDisclaimerText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerTransactionDisclaimerText", resourceCulture);
            }
        }
        
        public static string PerTransactionDisclaimerLinkText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerTransactionDisclaimerLinkText", resourceCulture);
            }
        }
        
        public static string PerTransactionMessageTextBottom {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("PerTransactionMessageTextBottom", resourceCulture);
            }
        }
        
        public static string SetLimitTitleText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SetLimitTitleText", resourceCulture);
            }
        }
        
        public static string SetTransactionLimitText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("SetTransactionLimitText", resourceCulture);
            }
        }
        
        public static string RefreshButtonText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RefreshButtonText", resourceCulture);
            }
        }
        
        public static string RefreshMessgaeText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("RefreshMessgaeText", resourceCulture);
            }
        }
        
        public static string UpdatingCardText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("UpdatingCardText", resourceCulture);
            }
        }

        public static string NoEligibleCards {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("NoEligibleCards", resourceCulture);
            }
        }

        public static string DebitCardTermsUpdatedTitle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DebitCardTermsUpdatedTitle", resourceCulture);
            }
        }

        public static string DebitCardTermsUpdatedBody {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DebitCardTermsUpdatedBody", resourceCulture);
            }
        }

        public static string DebitCardTermsUpdatedLinkText {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DebitCardTermsUpdatedLinkText", resourceCulture);
            }
        }

        public static string DebitCardTermsUpdatedAcceptButton {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return ResourceManager.GetString("DebitCardTermsUpdatedAcceptButton", resourceCulture);
            }
        }
    }
}
