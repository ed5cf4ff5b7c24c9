/*
 * Hosts the wild-card challenge screen. The constructor keeps the authentication response, each
 * appearance hands a new empty list of string lists to InvokeTableView, and the exit button logs
 * out and returns to login.
 */
using System;
using System.Collections.Generic;
using Enterprise.CCI.Servers.Bank.Model.Entity;
using Enterprise.CCI.Servers.Bank.Model.Service;
using Enterprise.Security.Authentication;
using RalreLia.Authentication.WildCardStacks;
using RalreLia.Common;
using RalreLia.Controls;
using RalreLia.Helper;
using RalreLia.Services;
using RalreLia.Views.OOBE.OOBEStacks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RalreLia.Models;

namespace RalreLia.Authentication
{
    /// <summary>
    /// Wild Card Cross Channel page
    /// </summary>
    public partial class WildCardChallengePage : ContentPage
    {
        /// <summary>
        /// Callers can set this flag, but only code inside the page can read it.
        /// </summary>
        public bool IsWesternUnion { set; private get; }
        public WildCardChallengePage(AuthenticationResponse _response)
        {
            InitializeComponent();
            response = _response;
        }

        protected override void OnAppearing()
        {
            List<List<string>> _list = new List<List<string>>();
            
            InvokeTableView( _list);
        }

        private void OnExitButtonHandle(object sender, EventArgs e)
        {
            // The returned task is discarded, so the handler returns without waiting for logout to
            // finish.
            _ = App.Instance.LogoutAndRedirectToLogin();
        }

        private void Handler(object o1, SytadorDialogEventArgs ex)
        {

        }
    }
}
