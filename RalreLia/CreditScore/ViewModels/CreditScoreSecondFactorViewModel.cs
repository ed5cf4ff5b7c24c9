/*
 * Builds the accept and cancel commands in both constructors. Each command, when executed, pops
 * the current page off the detail navigation stack of the main split view.
 */
using System;
using Xamarin.Forms;
using RalreLia.Views;
using RalreLia.ViewModels;
using RalreLia.Helpers;
using Prism.Navigation;
using System.Threading.Tasks;


namespace RalreLia.CreditScore.ViewModels
{
    public partial class CreditScoreSecondFactorViewModel : BaseCreditScoreViewModel
    {
        public CreditScoreSecondFactorViewModel()
        {
            InitializeCommands();
        }

        /// <summary>
        /// Passes the navigation object to the base constructor, then sets up the same commands as
        /// the parameterless constructor.
        /// </summary>
        public CreditScoreSecondFactorViewModel(INavigation nav) : base(nav)
        {
            InitializeCommands();
        }
        void InitializeCommands()
        {
            AcceptTapCommand = new Command((e)=> {

                Task.Run(async () =>
                { 
                await Task.Delay(5000);
                });

                // Navigation is queued on the UI thread. The as-cast with ?. makes the pop a no-op
                // when the main page is not a MainSplitView.
                Device.BeginInvokeOnMainThread(()=>
                {
                    (Application.Current.MainPage as MainSplitView)?.Detail.Navigation.PopAsync();
                });
                
            });

            // Cancel ignores its command parameter and only queues the same pop on the main
            // thread.
            CancelTapCommand = new Command((e)=>{

                Device.BeginInvokeOnMainThread(() =>
                {
                    (Application.Current.MainPage as MainSplitView)?.Detail.Navigation.PopAsync();
                });
            });
        }
    }
}
