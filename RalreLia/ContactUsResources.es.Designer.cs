namespace RalreLia {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class ContactUsResources_es {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ContactUsResources_es() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreLia.ContactUsResources", typeof(ContactUsResources_es).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Information.
        /// </summary>
        internal static string AccountInfo {
            get {
                return ResourceManager.GetString("AccountInfo", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Check your balance, deposits, or withdrawals; get balances for other accounts you may have; inquire on specific transactions, or request a balance transfer.
        /// </summary>
        internal static string AccountInfoMsg {
            get {
                return ResourceManager.GetString("AccountInfoMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify Check Status.
        /// </summary>
        internal static string CheckVerification {
            get {
                return ResourceManager.GetString("CheckVerification", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Verify whether a check has cleared.
        /// </summary>
        internal static string CheckVerificationMsg {
            get {
                return ResourceManager.GetString("CheckVerificationMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customer Care.
        /// </summary>
        internal static string CustomerCare {
            get {
                return ResourceManager.GetString("CustomerCare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send us a message with your questions or concerns.
        /// </summary>
        internal static string CustomerCareMsg {
            get {
                return ResourceManager.GetString("CustomerCareMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General Inquiries.
        /// </summary>
        internal static string GeneralInquiries {
            get {
                return ResourceManager.GetString("GeneralInquiries", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Send us a message with any general questions you have.
        /// </summary>
        internal static string GeneralInquiriesMsg {
            get {
                return ResourceManager.GetString("GeneralInquiriesMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Locate a Branch or ATM.
        /// </summary>
        internal static string LocateBranch {
            get {
                return ResourceManager.GetString("LocateBranch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Report Lost Card.
        /// </summary>
        internal static string LostCard {
            get {
                return ResourceManager.GetString("LostCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If you believe that someone is misusing your Sytador National Bank accounts without your permission, or have detected any suspicious activity, call us immediately.
        /// </summary>
        internal static string LostCardMsg {
            get {
                return ResourceManager.GetString("LostCardMsg", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Mail.
        /// </summary>
        internal static string MailText {
            get {
                return ResourceManager.GetString("MailText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Online &amp; Mobile Banking Support.
        /// </summary>
        internal static string OnlineBankingSupport {
            get {
                return ResourceManager.GetString("OnlineBankingSupport", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Send us a message with any questions about Online &amp; Mobile Banking.
        /// </summary>
        internal static string OnlineSupportMsg {
            get {
                return ResourceManager.GetString("OnlineSupportMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The U.S. Postal Service has eliminated secondary line addresses on letters and envelopes requiring the most updated addressing standards.Please contact your Sytador Commercial Relationship Manager for the updated address or send your banking needs via an email.
        /// </summary>
        internal static string OnlineSupportWarningMsg {
            get {
                return ResourceManager.GetString("OnlineSupportWarningMsg", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phone.
        /// </summary>
        internal static string PhoneText {
            get {
                return ResourceManager.GetString("PhoneText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to If your card was lost or stolen, please call Merchant Card Services to report your card a lost/stolen.
        /// </summary>
        internal static string ReportLostCard {
            get {
                return ResourceManager.GetString("ReportLostCard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Toll-free.
        /// </summary>
        internal static string TollFreeText {
            get {
                return ResourceManager.GetString("TollFreeText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check your balance, deposits, or withdrawals; get balances for other accounts you may have; inquire on specific transactions, or request a balance transfer.
        /// </summary>
        internal static string TwentyFourHourAccountInfo {
            get {
                return ResourceManager.GetString("TwentyFourHourAccountInfo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Local phone.
        /// </summary>
        internal static string LocalPhoneText {
            get {
                return ResourceManager.GetString("LocalPhoneText", resourceCulture);
            }
        }
        
        internal static string AccountInfoLocalPhone {
            get {
                return ResourceManager.GetString("AccountInfoLocalPhone", resourceCulture);
            }
        }
        
        internal static string AccountInfoPhone {
            get {
                return ResourceManager.GetString("AccountInfoPhone", resourceCulture);
            }
        }
        
        internal static string CheckVerificationPhone {
            get {
                return ResourceManager.GetString("CheckVerificationPhone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sytador National Bank.
        /// </summary>
        internal static string CustomerCareAddr1 {
            get {
                return ResourceManager.GetString("CustomerCareAddr1", resourceCulture);
            }
        }
        
        internal static string CustomerCareAddr2 {
            get {
                return ResourceManager.GetString("CustomerCareAddr2", resourceCulture);
            }
        }
        
        internal static string CustomerCareAddr3 {
            get {
                return ResourceManager.GetString("CustomerCareAddr3", resourceCulture);
            }
        }
        
        internal static string CustomerCareAddr4 {
            get {
                return ResourceManager.GetString("CustomerCareAddr4", resourceCulture);
            }
        }
        
        internal static string CustomerCareEmail {
            get {
                return ResourceManager.GetString("CustomerCareEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Text.
        /// </summary>
        internal static string EmailText {
            get {
                return ResourceManager.GetString("EmailText", resourceCulture);
            }
        }
        
        internal static string GeneralInquiriesEmail {
            get {
                return ResourceManager.GetString("GeneralInquiriesEmail", resourceCulture);
            }
        }
        
        internal static string LostCardLocalPhone {
            get {
                return ResourceManager.GetString("LostCardLocalPhone", resourceCulture);
            }
        }
        
        internal static string LostCardPhone {
            get {
                return ResourceManager.GetString("LostCardPhone", resourceCulture);
            }
        }
        
        internal static string OnlineSupportEmail {
            get {
                return ResourceManager.GetString("OnlineSupportEmail", resourceCulture);
            }
        }
        
        internal static string OnlineSupportLocalPhone {
            get {
                return ResourceManager.GetString("OnlineSupportLocalPhone", resourceCulture);
            }
        }
        
        internal static string OnlineSupportPhone {
            get {
                return ResourceManager.GetString("OnlineSupportPhone", resourceCulture);
            }
        }
        
        internal static string OnlineSupportPhone2 {
            get {
                return ResourceManager.GetString("OnlineSupportPhone2", resourceCulture);
            }
        }
    }
}
