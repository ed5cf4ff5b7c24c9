/*
 * A base view model that passes the Prism navigation service to its parent and adds a home
 * command. On arrival at a page it calls GetNavigationStack.
 */
using System;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;
using Prism.Navigation;
using RalreLia.Resources;
using RalreLia.WesternUnion.Models;
using RalreLia.WesternUnion.Views;

namespace RalreLia.WesternUnion.ViewModels
{
    public class WUViewModelBase : ViewModelBase
    {

        #region "Constructor"

        public WUViewModelBase(INavigationService navigationService)
               : base (navigationService)
        {
           
            // The lambda reads _nav only when the command runs, so _nav must be assigned before
            // then. If it is still null, PopToRootAsync throws NullReferenceException.
            HomeCommand = new AsyncCommand(async () => await _nav.PopToRootAsync());
        }

        #endregion

        #region "Public Properties"

        /// <summary>
        /// Subclasses can set _nav but cannot read it. Only HomeCommand uses it, to pop to the root
        /// page.
        /// </summary>
        protected INavigation _nav { set; private get; }

        public AsyncCommand HomeCommand { get; }

       

        #endregion

        #region "OnNavigatedTo"

        /// <summary>
        /// Replaces the base handler and does not call base.OnNavigatedTo. The parameters are
        /// ignored.
        /// </summary>
        public override void OnNavigatedTo(INavigationParameters parameters)
        {

            GetNavigationStack();
         
        }

        #endregion

    }
}
