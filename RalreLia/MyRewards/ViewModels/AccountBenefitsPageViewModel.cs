/*
 * Collects an AccountRewards object and eight text values for an account benefits page. Each value
 * arrives through a set-only property that writes it straight into its private field. The setters
 * do no checks and raise nothing themselves, so a null or empty value is stored exactly as given.
 * Construction calls Initialize before any property can be assigned.
 */
using RalreLia.MyRewards.Models;
using RalreLia.ViewModels;

namespace RalreLia.MyRewards.ViewModels
{
    public class AccountBenefitsPageViewModel : ViewModelBase
    {
        #region Declarations

        /// <summary>
        /// Stays null until the AccountRewards setter is called.
        /// </summary>
        private AccountRewards _accountRewards;
        /// <summary>
        /// Each string field starts as null and changes only through its matching setter below.
        /// </summary>
        private string _section1Header2Category1;
        private string _section1Header3Category3Content;
        private string _section2Header1List2;
        private string _section2Header1List6;
        private string _section2Header2List2;
        private string _section2Header2List2Sublist5;
        private string _section1Header3Category4Content;
        private string _section1Header1Category3Content;
        #endregion Declarations

        #region Constructor
        public AccountBenefitsPageViewModel() 
        {
            Initialize();
        }
        #endregion Constructor

        #region Properties
        /// <summary>
        /// There is no getter, so code outside the class cannot read the value back through this
        /// property.
        /// </summary>
        public AccountRewards AccountRewards
        { set
            {
                _accountRewards = value;
            }
        }

        public string Section1Header2Category1
        {
            set
            {
                _section1Header2Category1 = value;
            }
        }

        public string Section1Header3Category3Content
        {
            set
            {
                _section1Header3Category3Content = value;
            }
        }

        public string Section2Header1List2
        {
            set
            {
                _section2Header1List2 = value;
            }
        }

        public string Section2Header1List6
        {
            set
            {
                _section2Header1List6 = value;
            }
        }

        public string Section2Header2List2
        {
            set
            {
                _section2Header2List2 = value;
            }
        }

        public string Section2Header2List2Sublist5
        {
            set
            {
                _section2Header2List2Sublist5 = value;
            }
        }

        public string Section1Header3Category4Content
        {
            set
            {
                _section1Header3Category4Content = value;
            }
        }

        public string Section1Header1Category3Content
        {
            set
            {
                _section1Header1Category3Content = value;
            }
        }

        #endregion Properties

        /// <summary>
        /// Called once from the constructor, so whatever it does runs before any setter.
        /// </summary>
        private void Initialize()
        {

        }
    }
}
