namespace RalreLia {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ADAVoiceOverResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ADAVoiceOverResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreLia.ADAResources", typeof(ADAVoiceOverResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string AboutThisAppText {
            get {
                return ResourceManager.GetString("AboutThisAppText", resourceCulture);
            }
        }
        
        public static string AccountActivitiesCardBalanceText {
            get {
                return ResourceManager.GetString("AccountActivitiesCardBalanceText", resourceCulture);
            }
        }
        
        public static string AccountActivitiesCardClosedLoanText {
            get {
                return ResourceManager.GetString("AccountActivitiesCardClosedLoanText", resourceCulture);
            }
        }
        
        public static string AccountActivitiesCardClosedLocText {
            get {
                return ResourceManager.GetString("AccountActivitiesCardClosedLocText", resourceCulture);
            }
        }
        
        public static string AccountActivitiesCardClosedText {
            get {
                return ResourceManager.GetString("AccountActivitiesCardClosedText", resourceCulture);
            }
        }
        
        public static string AccountActivitiesCardLoanBalanceText {
            get {
                return ResourceManager.GetString("AccountActivitiesCardLoanBalanceText", resourceCulture);
            }
        }
        
        public static string AccountActivitiesCardLocBalanceText {
            get {
                return ResourceManager.GetString("AccountActivitiesCardLocBalanceText", resourceCulture);
            }
        }
        
        public static string AccountBalanceDetailsCardText {
            get {
                return ResourceManager.GetString("AccountBalanceDetailsCardText", resourceCulture);
            }
        }
        
        public static string AccountCardBalanceText {
            get {
                return ResourceManager.GetString("AccountCardBalanceText", resourceCulture);
            }
        }
        
        public static string AccountDebitCardBalanceText {
            get {
                return ResourceManager.GetString("AccountDebitCardBalanceText", resourceCulture);
            }
        }
        
        public static string AccountDetailsCardText {
            get {
                return ResourceManager.GetString("AccountDetailsCardText", resourceCulture);
            }
        }
        
        public static string AccountDetailsCardTextShorten {
            get {
                return ResourceManager.GetString("AccountDetailsCardTextShorten", resourceCulture);
            }
        }
        
        public static string CardLimitText {
            get {
                return ResourceManager.GetString("CardLimitText", resourceCulture);
            }
        }
        
        public static string CardRestrictionsText {
            get {
                return ResourceManager.GetString("CardRestrictionsText", resourceCulture);
            }
        }
        
        public static string CloseMenuText {
            get {
                return ResourceManager.GetString("CloseMenuText", resourceCulture);
            }
        }
        
        public static string ContactUsText {
            get {
                return ResourceManager.GetString("ContactUsText", resourceCulture);
            }
        }
        
        public static string CreditScoreOfferText {
            get {
                return ResourceManager.GetString("CreditScoreOfferText", resourceCulture);
            }
        }
        
        public static string CreditScoreText {
            get {
                return ResourceManager.GetString("CreditScoreText", resourceCulture);
            }
        }
        
        public static string F_ilteringTransactionText {
            get {
                return ResourceManager.GetString("FilteringTransactionText", resourceCulture);
            }
        }
        
        public static string FDICText {
            get {
                return ResourceManager.GetString("FDICText", resourceCulture);
            }
        }
        
        public static string FindABranchText {
            get {
                return ResourceManager.GetString("FindABranchText", resourceCulture);
            }
        }
        
        public static string ForgotPasswordText {
            get {
                return ResourceManager.GetString("ForgotPasswordText", resourceCulture);
            }
        }
        
        public static string FraudProtectionOfferText {
            get {
                return ResourceManager.GetString("FraudProtectionOfferText", resourceCulture);
            }
        }
        
        public static string FrequentlyAskedQuestionsText {
            get {
                return ResourceManager.GetString("FrequentlyAskedQuestionsText", resourceCulture);
            }
        }
        
        public static string LinkText {
            get {
                return ResourceManager.GetString("LinkText", resourceCulture);
            }
        }
        
        public static string LowBalanceAlertText {
            get {
                return ResourceManager.GetString("LowBalanceAlertText", resourceCulture);
            }
        }
        
        public static string MainMenuText {
            get {
                return ResourceManager.GetString("MainMenuText", resourceCulture);
            }
        }
        
        public static string P2PContactsLinkText {
            get {
                return ResourceManager.GetString("P2PContactsLinkText", resourceCulture);
            }
        }
        
        public static string P2PFAQLinkText {
            get {
                return ResourceManager.GetString("P2PFAQLinkText", resourceCulture);
            }
        }
        
        public static string P2PHistoryLinkText {
            get {
                return ResourceManager.GetString("P2PHistoryLinkText", resourceCulture);
            }
        }
        
        public static string PrivacyPolicyText {
            get {
                return ResourceManager.GetString("PrivacyPolicyText", resourceCulture);
            }
        }
        
        public static string PushNotificationsDisabledText {
            get {
                return ResourceManager.GetString("PushNotificationsDisabledText", resourceCulture);
            }
        }
        
        public static string SeeMoreDetailsText {
            get {
                return ResourceManager.GetString("SeeMoreDetailsText", resourceCulture);
            }
        }
        
        public static string TapToCloseText {
            get {
                return ResourceManager.GetString("TapToCloseText", resourceCulture);
            }
        }
        
        public static string TapToExpandText {
            get {
                return ResourceManager.GetString("TapToExpandText", resourceCulture);
            }
        }
        
        public static string TileAccountAlertText {
            get {
                return ResourceManager.GetString("TileAccountAlertText", resourceCulture);
            }
        }
        
        public static string TileDismissText {
            get {
                return ResourceManager.GetString("TileDismissText", resourceCulture);
            }
        }
        
        public static string SytadorBankLogoText {
            get {
                return ResourceManager.GetString("SytadorBankLogoText", resourceCulture);
            }
        }
    }
}
