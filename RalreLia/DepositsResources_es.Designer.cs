namespace RalreLia {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DepositsResources_es {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DepositsResources_es() {
        }
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreLia.DepositsResources-es", typeof(DepositsResources_es).Assembly);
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
        public static string AmountNoSign {
            get {
                return ResourceManager.GetString("AmountNoSign", resourceCulture);
            }
        }
        public static string CheckImagesTitle {
            get {
                return ResourceManager.GetString("CheckImagesTitle", resourceCulture);
            }
        }
        public static string CheckBackButton {
            get {
                return ResourceManager.GetString("CheckBackButton", resourceCulture);
            }
        }
        public static string CheckFrontButton {
            get {
                return ResourceManager.GetString("CheckFrontButton", resourceCulture);
            }
        }
        public static string Date {
            get {
                return ResourceManager.GetString("Date", resourceCulture);
            }
        }
        public static string DateFormat_Mdyy {
            get {
                return ResourceManager.GetString("DateFormat_Mdyy", resourceCulture);
            }
        }
        public static string DepositsButtonText {
            get {
                return ResourceManager.GetString("DepositsButtonText", resourceCulture);
            }
        }
        public static string DepositTableTitle {
            get {
                return ResourceManager.GetString("DepositTableTitle", resourceCulture);
            }
        }
        public static string DepositDetailInReviewText {
            get {
                return ResourceManager.GetString("DepositDetailInReviewText", resourceCulture);
            }
        }
        public static string DepositDetailRejectedText {
            get {
                return ResourceManager.GetString("DepositDetailRejectedText", resourceCulture);
            }
        }
        public static string DepositDetailTitle {
            get {
                return ResourceManager.GetString("DepositDetailTitle", resourceCulture);
            }
        }
        public static string DepositStatusCodeNew {
            get {
                return ResourceManager.GetString("DepositStatusCodeNew", resourceCulture);
            }
        }
        public static string DepositStatusCodeReview {
            get {
                return ResourceManager.GetString("DepositStatusCodeReview", resourceCulture);
            }
        }
        public static string DepositStatusCodeReviewNoStar {
            get {
                return ResourceManager.GetString("DepositStatusCodeReviewNoStar", resourceCulture);
            }
        }
        public static string DepositStatusCodeApproved {
            get {
                return ResourceManager.GetString("DepositStatusCodeApproved", resourceCulture);
            }
        }
        public static string DepositStatusCodeComplete {
            get {
                return ResourceManager.GetString("DepositStatusCodeComplete", resourceCulture);
            }
        }
        public static string DepositStatusCodeRejected {
            get {
                return ResourceManager.GetString("DepositStatusCodeRejected", resourceCulture);
            }
        }
        public static string DepositStatusCodeRejectedNoStar {
            get {
                return ResourceManager.GetString("DepositStatusCodeRejectedNoStar", resourceCulture);
            }
        }
        public static string DepositStatusCodeCancelled {
            get {
                return ResourceManager.GetString("DepositStatusCodeCancelled", resourceCulture);
            }
        }
        public static string DepositStatusCodeSuspended {
            get {
                return ResourceManager.GetString("DepositStatusCodeSuspended", resourceCulture);
            }
        }
        public static string DepositStatusCodeAborted {
            get {
                return ResourceManager.GetString("DepositStatusCodeAborted", resourceCulture);
            }
        }
        public static string DepositTo {
            get {
                return ResourceManager.GetString("DepositTo", resourceCulture);
            }
        }
        public static string From {
            get {
                return ResourceManager.GetString("From", resourceCulture);
            }
        }
        public static string LimitNotice {
            get {
                return ResourceManager.GetString("LimitNotice", resourceCulture);
            }
        }
        public static string MakeDepositTitle {
            get {
                return ResourceManager.GetString("MakeDepositTitle", resourceCulture);
            }
        }
        public static string NoDepositsFound {
            get {
                return ResourceManager.GetString("NoDepositsFound", resourceCulture);
            }
        }
        public static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        public static string SubmittedOnFormat {
            get {
                return ResourceManager.GetString("SubmittedOnFormat", resourceCulture);
            }
        }
        public static string To {
            get {
                return ResourceManager.GetString("To", resourceCulture);
            }
        }
        public static string CheckBackLabel {
            get {
                return ResourceManager.GetString("checkBackLabel", resourceCulture);
            }
        }
        public static string CheckFrontLabel {
            get {
                return ResourceManager.GetString("checkFrontLabel", resourceCulture);
            }
        }
        public static string DepositsNotice {
            get {
                return ResourceManager.GetString("depositsNotice", resourceCulture);
            }
        }
        public static string PhotoTips {
            get {
                return ResourceManager.GetString("photoTips", resourceCulture);
            }
        }
        public static string Terms {
            get {
                return ResourceManager.GetString("terms", resourceCulture);
            }
        }
        public static string LimitNoticeValues {
            get {
                return ResourceManager.GetString("limitNotice", resourceCulture);
            }
        }
        public static string CancelDeposit {
            get {
                return ResourceManager.GetString("cancelDeposit", resourceCulture);
            }
        }
        public static string CancelDepositButton {
            get {
                return ResourceManager.GetString("cancelDepositButton", resourceCulture);
            }
        }
        public static string DepositInstructionsBack {
            get {
                return ResourceManager.GetString("depositInstructionsBack", resourceCulture);
            }
        }
        public static string CaptureBackTitle {
            get {
                return ResourceManager.GetString("captureBackTitle", resourceCulture);
            }
        }
        public static string CaptureFrontTitle {
            get {
                return ResourceManager.GetString("captureFrontTitle", resourceCulture);
            }
        }
        public static string AgreeVerbiage {
            get {
                return ResourceManager.GetString("agreeVerbiage", resourceCulture);
            }
        }
        public static string MobileDeposit {
            get {
                return ResourceManager.GetString("mobileDeposit", resourceCulture);
            }
        }
        public static string TermsDialog {
            get {
                return ResourceManager.GetString("termsDialog", resourceCulture);
            }
        }
        public static string TermsTitle {
            get {
                return ResourceManager.GetString("termsTitle", resourceCulture);
            }
        }
        public static string Agree {
            get {
                return ResourceManager.GetString("agree", resourceCulture);
            }
        }
        public static string DepositInstructionsFront {
            get {
                return ResourceManager.GetString("depositInstructionsFront", resourceCulture);
            }
        }
        public static string DepositUserGuideNote {
            get {
                return ResourceManager.GetString("depositUserGuideNote", resourceCulture);
            }
        }
        public static string ErrorDepositAccount {
            get {
                return ResourceManager.GetString("errorDepositAccount", resourceCulture);
            }
        }
        public static string ErrorLimits {
            get {
                return ResourceManager.GetString("errorLimits", resourceCulture);
            }
        }
        public static string ErrorMissingImages {
            get {
                return ResourceManager.GetString("errorMissingImages", resourceCulture);
            }
        }
        public static string TapToRetake {
            get {
                return ResourceManager.GetString("tapToRetake", resourceCulture);
            }
        }
        public static string DepositsLoadFailed {
            get {
                return ResourceManager.GetString("depositsLoadFailed", resourceCulture);
            }
        }
        public static string DepositsTryAgain {
            get {
                return ResourceManager.GetString("depositsTryAgain", resourceCulture);
            }
        }
        public static string UserGuide {
            get {
                return ResourceManager.GetString("userGuide", resourceCulture);
            }
        }
        public static string DoNotShow {
            get {
                return ResourceManager.GetString("doNotShow", resourceCulture);
            }
        }
        public static string MakeAnotherDeposit {
            get {
                return ResourceManager.GetString("makeAnotherDeposit", resourceCulture);
            }
        }
        public static string DepositRejected {
            get {
                return ResourceManager.GetString("depositRejected", resourceCulture);
            }
        }
        public static string DepositSubmitted {
            get {
                return ResourceManager.GetString("depositSubmitted", resourceCulture);
            }
        }
        public static string DepositsReviewNotice {
            get {
                return ResourceManager.GetString("depositsReviewNotice", resourceCulture);
            }
        }
        public static string DepositReceived {
            get {
                return ResourceManager.GetString("depositReceived", resourceCulture);
            }
        }
    }
}
