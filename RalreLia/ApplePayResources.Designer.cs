namespace RalreLia {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Build.Tasks.StronglyTypedResourceBuilder", "15.1.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class ApplePayResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ApplePayResources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreLia.ApplePayResources", typeof(ApplePayResources).Assembly);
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
        
        public static string ApplePay {
            get {
                return ResourceManager.GetString("ApplePay", resourceCulture);
            }
        }
        
        public static string ApplePay_01_answer {
            get {
                return ResourceManager.GetString("ApplePay_01_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_01_question {
            get {
                return ResourceManager.GetString("ApplePay_01_question", resourceCulture);
            }
        }
        
        public static string ApplePay_02_answer {
            get {
                return ResourceManager.GetString("ApplePay_02_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_02_question {
            get {
                return ResourceManager.GetString("ApplePay_02_question", resourceCulture);
            }
        }
        
        public static string ApplePay_03_answer {
            get {
                return ResourceManager.GetString("ApplePay_03_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_03_question {
            get {
                return ResourceManager.GetString("ApplePay_03_question", resourceCulture);
            }
        }
        
        public static string ApplePay_04_answer {
            get {
                return ResourceManager.GetString("ApplePay_04_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_04_question {
            get {
                return ResourceManager.GetString("ApplePay_04_question", resourceCulture);
            }
        }
        
        public static string ApplePay_05_answer {
            get {
                return ResourceManager.GetString("ApplePay_05_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_05_question {
            get {
                return ResourceManager.GetString("ApplePay_05_question", resourceCulture);
            }
        }
        
        public static string ApplePay_06_answer {
            get {
                return ResourceManager.GetString("ApplePay_06_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_06_question {
            get {
                return ResourceManager.GetString("ApplePay_06_question", resourceCulture);
            }
        }
        
        public static string ApplePay_07_answer {
            get {
                return ResourceManager.GetString("ApplePay_07_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_07_question {
            get {
                return ResourceManager.GetString("ApplePay_07_question", resourceCulture);
            }
        }
        
        public static string ApplePay_08_answer {
            get {
                return ResourceManager.GetString("ApplePay_08_answer", resourceCulture);
            }
        }
        
        public static string ApplePay_08_question {
            get {
                return ResourceManager.GetString("ApplePay_08_question", resourceCulture);
            }
        }

        public static string ApplePay_09_answer {
            get {
                return ResourceManager.GetString("ApplePay_09_answer", resourceCulture);
            }
        }

        public static string ApplePay_09_question {
            get {
                return ResourceManager.GetString("ApplePay_09_question", resourceCulture);
            }
        }

        public static string ApplePay_10_answer {
            get {
                return ResourceManager.GetString("ApplePay_10_answer", resourceCulture);
            }
        }

        public static string ApplePay_10_question {
            get {
                return ResourceManager.GetString("ApplePay_10_question", resourceCulture);
            }
        }

        public static string ApplePay_11_answer {
            get {
                return ResourceManager.GetString("ApplePay_11_answer", resourceCulture);
            }
        }

        public static string ApplePay_11_question {
            get {
                return ResourceManager.GetString("ApplePay_11_question", resourceCulture);
            }
        }

        public static string ApplePay_12_answer {
            get {
                return ResourceManager.GetString("ApplePay_12_answer", resourceCulture);
            }
        }

        public static string ApplePay_12_question {
            get {
                return ResourceManager.GetString("ApplePay_12_question", resourceCulture);
            }
        }

        public static string ApplePay_13_answer {
            get {
                return ResourceManager.GetString("ApplePay_13_answer", resourceCulture);
            }
        }

        public static string ApplePay_13_question {
            get {
                return ResourceManager.GetString("ApplePay_13_question", resourceCulture);
            }
        }

        public static string ApplePay_14_answer {
            get {
                return ResourceManager.GetString("ApplePay_14_answer", resourceCulture);
            }
        }

        public static string ApplePay_14_question {
            get {
                return ResourceManager.GetString("ApplePay_14_question", resourceCulture);
            }
        }

        public static string ApplePay_URL {
            get {
                return ResourceManager.GetString("ApplePay_URL", resourceCulture);
            }
        }

        public static string ApplePay_URLText {
            get {
                return ResourceManager.GetString("ApplePay_URLText", resourceCulture);
            }
        }

        public static string ApplePayFAQ {
            get {
                return ResourceManager.GetString("ApplePayFAQ", resourceCulture);
            }
        }
    }
}
