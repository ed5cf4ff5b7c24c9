namespace RalreLia {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class PaymentResources_es {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PaymentResources_es() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreLia.Resources.Strings.PaymentResources", typeof(PaymentResources_es).Assembly);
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
        
        public static string AccountLabel_Colon {
            get {
                return ResourceManager.GetString("AccountLabel_Colon", resourceCulture);
            }
        }
        
        public static string BlackOutDatesApply {
            get {
                return ResourceManager.GetString("BlackOutDatesApply", resourceCulture);
            }
        }
        
        public static string BlackoutNotice {
            get {
                return ResourceManager.GetString("BlackoutNotice", resourceCulture);
            }
        }
        
        public static string CancelPayment {
            get {
                return ResourceManager.GetString("CancelPayment", resourceCulture);
            }
        }
        
        public static string CancelPaymentButton {
            get {
                return ResourceManager.GetString("CancelPaymentButton", resourceCulture);
            }
        }
        
        public static string CancelPaymentDialogMessage {
            get {
                return ResourceManager.GetString("CancelPaymentDialogMessage", resourceCulture);
            }
        }
        
        public static string CancelPaymentText {
            get {
                return ResourceManager.GetString("CancelPaymentText", resourceCulture);
            }
        }
        
        public static string CancelPaymentToastMessage {
            get {
                return ResourceManager.GetString("CancelPaymentToastMessage", resourceCulture);
            }
        }
        
        public static string CutOffMessage {
            get {
                return ResourceManager.GetString("CutOffMessage", resourceCulture);
            }
        }
        
        public static string DeliverBy {
            get {
                return ResourceManager.GetString("DeliverBy", resourceCulture);
            }
        }
        
        public static string DeliverByDate {
            get {
                return ResourceManager.GetString("DeliverByDate", resourceCulture);
            }
        }
        
        public static string DoNotCancel {
            get {
                return ResourceManager.GetString("DoNotCancel", resourceCulture);
            }
        }
        
        public static string DoNotCancelPayment {
            get {
                return ResourceManager.GetString("DoNotCancelPayment", resourceCulture);
            }
        }
        
        public static string ErrorDate {
            get {
                return ResourceManager.GetString("ErrorDate", resourceCulture);
            }
        }
        
        public static string ErrorFundingAccount {
            get {
                return ResourceManager.GetString("ErrorFundingAccount", resourceCulture);
            }
        }
        
        public static string ErrorInvalidDate {
            get {
                return ResourceManager.GetString("ErrorInvalidDate", resourceCulture);
            }
        }
        
        public static string ErrorNoPayee {
            get {
                return ResourceManager.GetString("ErrorNoPayee", resourceCulture);
            }
        }
        
        public static string ErrorNoPayees {
            get {
                return ResourceManager.GetString("ErrorNoPayees", resourceCulture);
            }
        }
        
        public static string FullSiteURL {
            get {
                return ResourceManager.GetString("FullSiteURL", resourceCulture);
            }
        }
        
        public static string GotoOnlineBanking {
            get {
                return ResourceManager.GetString("GotoOnlineBanking", resourceCulture);
            }
        }
        
        public static string MakeAnotherPayment {
            get {
                return ResourceManager.GetString("MakeAnotherPayment", resourceCulture);
            }
        }
        
        public static string NoMultiFactorAuthentication {
            get {
                return ResourceManager.GetString("NoMultiFactorAuthentication", resourceCulture);
            }
        }
        
        public static string NoPaymentsScheduled {
            get {
                return ResourceManager.GetString("NoPaymentsScheduled", resourceCulture);
            }
        }
        
        public static string NotEnrolledMessage {
            get {
                return ResourceManager.GetString("NotEnrolledMessage", resourceCulture);
            }
        }
        
        public static string NoTransactionsHistory {
            get {
                return ResourceManager.GetString("NoTransactionsHistory", resourceCulture);
            }
        }
        
        public static string PastCutOff {
            get {
                return ResourceManager.GetString("PastCutOff", resourceCulture);
            }
        }
        
        public static string PayeeLabel {
            get {
                return ResourceManager.GetString("PayeeLabel", resourceCulture);
            }
        }
        
        public static string PayeeLabel_Colon {
            get {
                return ResourceManager.GetString("PayeeLabel_Colon", resourceCulture);
            }
        }
        
        public static string PayeesTitle {
            get {
                return ResourceManager.GetString("PayeesTitle", resourceCulture);
            }
        }
        
        public static string PaymentConfirmation {
            get {
                return ResourceManager.GetString("PaymentConfirmation", resourceCulture);
            }
        }
        
        public static string PaymentLoadFailed {
            get {
                return ResourceManager.GetString("PaymentLoadFailed", resourceCulture);
            }
        }
        
        public static string PaymentsDetailsTitle {
            get {
                return ResourceManager.GetString("PaymentsDetailsTitle", resourceCulture);
            }
        }
        
        public static string PaymentsLegalMessage {
            get {
                return ResourceManager.GetString("PaymentsLegalMessage", resourceCulture);
            }
        }
        
        public static string PaymentSubmitted {
            get {
                return ResourceManager.GetString("PaymentSubmitted", resourceCulture);
            }
        }
        
        public static string PaymentSuccessfulToast {
            get {
                return ResourceManager.GetString("PaymentSuccessfulToast", resourceCulture);
            }
        }
        
        public static string PaymentTryAgain {
            get {
                return ResourceManager.GetString("PaymentTryAgain", resourceCulture);
            }
        }
        
        public static string ReviewTitle {
            get {
                return ResourceManager.GetString("ReviewTitle", resourceCulture);
            }
        }
        
        public static string ScheduleAPaymentButton {
            get {
                return ResourceManager.GetString("ScheduleAPaymentButton", resourceCulture);
            }
        }
        
        public static string SchedulePaymentTitle {
            get {
                return ResourceManager.GetString("SchedulePaymentTitle", resourceCulture);
            }
        }
        
        public static string SelectPayee {
            get {
                return ResourceManager.GetString("SelectPayee", resourceCulture);
            }
        }
        
        public static string SendOn {
            get {
                return ResourceManager.GetString("SendOn", resourceCulture);
            }
        }
    }
}
