/*
 * Holds the state for a screen that lists P2P bank accounts for sending money. OnNavigatedTo fills
 * that state from navigation parameters, and the public properties route their writes through
 * SetProperty. Item taps arrive through ItemTappedCommand, which is created once in the
 * constructor and handed to ExecuteItemTappedCommand.
 */
using Core.Banking.Accounts;
using Core.Consumer.P2P.Payments;
using Enterprise.Portable.Exceptions;
using Prism.Navigation;
using Prism.Services;
using System;
using System.Collections.Generic;
using RalreLia.Analytics;
using RalreLia.Models.Components;
using RalreLia.SendMoney.Models;
using RalreLia.Services.Components;
using RalreLia.ViewModels;
using Xamarin.CommunityToolkit.ObjectModel;
using Xamarin.Forms;

namespace RalreLia.SendMoney.ViewModels
{
    public partial class SendMoneyAccountSelectorViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until a "P2PAccounts" parameter arrives, so bindings can first see no list at
        /// all.
        /// </summary>
        private List<P2PBankAccount>? _p2PAccounts;
        private bool _selectedCheckmarkIsVisible;
        private bool _checkmarkIsVisible;
        /// <summary>
        /// Typed as object; OnNavigatedTo stores a rebuilt Account here.
        /// </summary>
        private object _accountSelected;
        private readonly AsyncCommand<ItemTappedEventArgs> _itemTappedCommand;

        
        public List<P2PBankAccount> P2PAccounts
        {
            get => _p2PAccounts;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => SetProperty(ref _p2PAccounts, value);
        }
        
        public bool SelectedCheckmarkIsVisible
        {
            get => _selectedCheckmarkIsVisible;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => SetProperty(ref _selectedCheckmarkIsVisible, value);
        }
        
        public bool CheckmarkIsVisible
        {
            get => _checkmarkIsVisible;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => SetProperty(ref _checkmarkIsVisible, value);
        }
        
        public object AccountSelected
        {
            get => _accountSelected;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set => SetProperty(ref _accountSelected, value);
        }
        
        public AsyncCommand<ItemTappedEventArgs> ItemTappedCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get => _itemTappedCommand;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SendMoneyAccountSelectorViewModel(INavigationService navigationService)
            : base(navigationService)
        {
            
            // Built once and kept in a readonly field, so the getter-only ItemTappedCommand
            // returns the same instance to every binding.
            _itemTappedCommand = new AsyncCommand<ItemTappedEventArgs>(ExecuteItemTappedCommand);
        }
        
        public override void OnNavigatedTo(INavigationParameters parameters)
        {

            // With null parameters nothing changes, and every property keeps its previous value.
            if (parameters != null)
            {
                if (parameters.ContainsKey("P2PAccounts"))
                {
                    // An explicit cast: a value of another type throws InvalidCastException, while
                    // a null value sets the list to null.
                    P2PAccounts = (List<RalreLia.SendMoney.Models.P2PBankAccount>)parameters["P2PAccounts"];
                }

                if (parameters.ContainsKey("SelectedAccount"))
                {
                    _selectedAccount = (Core.Banking.Accounts.Account)parameters["SelectedAccount"];
                    // These defaults are applied before the explicit checkmark keys are read, so
                    // those keys win. For example, SelectedAccount plus CheckmarkIsVisible=true
                    // leaves CheckmarkIsVisible true.
                    SelectedCheckmarkIsVisible = true;
                    CheckmarkIsVisible = false;
                }

                if (parameters.ContainsKey("Title"))
                {
                    _title = (string)parameters["Title"];
                }

                if (parameters.ContainsKey("SelectedCheckmarkIsVisible"))
                {
                    // Unboxing to bool throws if the value is null or is not a bool.
                    SelectedCheckmarkIsVisible = (bool)parameters["SelectedCheckmarkIsVisible"];
                }

                if (parameters.ContainsKey("CheckmarkIsVisible"))
                {
                    CheckmarkIsVisible = (bool)parameters["CheckmarkIsVisible"];
                }

                if (parameters.ContainsKey("AccountSelected"))
                {
                    var acctOrGl = (Core.Banking.Accounts.Account)parameters["AccountSelected"];

                    // Throws InvalidCastException if Authorization holds another type; a null
                    // Authorization passes through as null.
                    var authorization = (P2PAccountAuthorization)acctOrGl.Authorization;

                    // Written to the field rather than the AccountSelected property, so this
                    // change makes no SetProperty call. The copy keeps each value but passes the
                    // last four characters of Number as the third argument, so "12345678" gives
                    // "5678". A Number shorter than four characters makes Substring throw
                    // ArgumentOutOfRangeException.
                    _accountSelected = new Core.Banking.Accounts.Account(
                        acctOrGl.Number,
                        acctOrGl.Description,
                        acctOrGl.Number.Substring(acctOrGl.Number.Length - 4),
                        acctOrGl.Title,
                        acctOrGl.Balance,
                        acctOrGl.Type,
                        authorization
                    );
                }

                if (parameters.ContainsKey("AcceptText"))
                {
                    _acceptText = (string)parameters["AcceptText"];
                }

                if (parameters.ContainsKey("ObjectParam"))
                {
                    // Stored as given, with no type check.
                    _objectParam = (object)parameters["ObjectParam"];
                }
            }

        }

    }
}
