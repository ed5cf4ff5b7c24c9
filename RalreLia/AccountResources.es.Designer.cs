namespace RalreLia {
    /// <summary>
    ///   Classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para acrescentar ou remover um nome de associado, edite o arquivo .ResX e execute ResGen
    // novamente com a opção /str, ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class AccountResources_es {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AccountResources_es() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RalreLia.AccountResources.es", typeof(AccountResources_es).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam essa classe de recurso fortemente tipada.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Acct  ####{0}.
        /// </summary>
        public static string AccountMaskOverview {
            get {
                return ResourceManager.GetString("AccountMaskOverview", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a  - ####{0}.
        /// </summary>
        public static string AccountMaskSimple {
            get {
                return ResourceManager.GetString("AccountMaskSimple", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Acct ####{0}  .
        /// </summary>
        public static string AccountMaskBalance {
            get {
                return ResourceManager.GetString("AccountMaskBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Available balance.
        /// </summary>
        public static string AvailableBalance {
            get {
                return ResourceManager.GetString("AvailableBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Credit Line.
        /// </summary>
        public static string AvailableCredit {
            get {
                return ResourceManager.GetString("AvailableCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Business Checking.
        /// </summary>
        public static string CategoryBusinessChecking {
            get {
                return ResourceManager.GetString("CategoryBusinessChecking", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Charged off.
        /// </summary>
        public static string CategoryChargedOff {
            get {
                return ResourceManager.GetString("CategoryChargedOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Checking &amp; Savings.
        /// </summary>
        public static string CategoryCheckingAndSavings {
            get {
                return ResourceManager.GetString("CategoryCheckingAndSavings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Closed.
        /// </summary>
        public static string CategoryClosed {
            get {
                return ResourceManager.GetString("CategoryClosed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a CDs.
        /// </summary>
        public static string CategoryCOD {
            get {
                return ResourceManager.GetString("CategoryCOD", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a IRAs.
        /// </summary>
        public static string CategoryIRA {
            get {
                return ResourceManager.GetString("CategoryIRA", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Lines Of Credit.
        /// </summary>
        public static string CategoryLinesOfCredit {
            get {
                return ResourceManager.GetString("CategoryLinesOfCredit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Loans.
        /// </summary>
        public static string CategoryLoans {
            get {
                return ResourceManager.GetString("CategoryLoans", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Current balance.
        /// </summary>
        public static string CurrentBalance {
            get {
                return ResourceManager.GetString("CurrentBalance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Pending.
        /// </summary>
        public static string Pending {
            get {
                return ResourceManager.GetString("Pending", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Posted.
        /// </summary>
        public static string Posted {
            get {
                return ResourceManager.GetString("Posted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a We are unable to load your account summary..
        /// </summary>
        public static string SummaryLoadFailed {
            get {
                return ResourceManager.GetString("SummaryLoadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Please try again.
        /// </summary>
        public static string SummaryTryAgain {
            get {
                return ResourceManager.GetString("SummaryTryAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Debit Card.
        /// </summary>
        public static string DebitCardTitle {
            get {
                return ResourceManager.GetString("DebitCardTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a There is an error getting the card details..
        /// </summary>
        public static string CardErrorText {
            get {
                return ResourceManager.GetString("CardErrorText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a ON.
        /// </summary>
        public static string CardStatusOff {
            get {
                return ResourceManager.GetString("CardStatusOff", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a LOCKED.
        /// </summary>
        public static string CardStatusOn {
            get {
                return ResourceManager.GetString("CardStatusOn", resourceCulture);
            }
        }

        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a View Statements.
        /// </summary>
        public static string ViewStatementsText {
            get {
                return ResourceManager.GetString("ViewStatementsText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Pesquisa uma cadeia de caracteres localizada semelhante a Special Offers.
        /// </summary>
        public static string SpecialOffersTitle {
            get {
                return ResourceManager.GetString("SpecialOffersTitle", resourceCulture);
            }
        }
    }
}
