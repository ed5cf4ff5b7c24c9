/*
 * Drives the debit card management screen. The card list is copied into one long-lived list. On
 * each navigation to the screen, the view model first works out the second-factor and
 * waiting-period flags. During the waiting period it also reorders the cards. Navigation
 * parameters then override parts of that state. Finally it decides which of the list, the no-cards
 * panel or the no-enabled-cards panel is visible, and rebuilds the command that opens a card's
 * profile page with the chosen card and its position.
 */
using System.Collections.Generic;
using System.Linq;

using Prism.Commands;
using Prism.Navigation;
using Prism.Services;

using Syncfusion.SfNavigationDrawer.XForms;

using Core;

using RalreLia.ViewModels;
using RalreLia.Services;
using RalreLia.DebitCards.Services.Interface;
using RalreLia.DebitCards.Models;
using RalreLia.DebitCards.ViewCells;
using RalreLia.Enums;

namespace RalreLia.DebitCards.ViewModels
{
    public partial class DebitCardMainManageViewModel : ViewModelBase
    {
        /// <summary>
        /// Snapshot of the card order taken just before a waiting-period reorder; it is replaced on
        /// every such reorder.
        /// </summary>
        List<UserDebitCards> _OriginalCardlist;
        /// <summary>
        /// The same list instance is kept for the whole lifetime of the view model; setters and
        /// reorders change its contents, never the reference.
        /// </summary>
        readonly List<UserDebitCards> cardlist;

        bool _WaitingPeriodEnabled;
        bool _IsStandardHeaderVisible;
        bool _IsListViewVisible;
        bool _IsNoCardStackVisible;
        bool _IsNoCardsEnabledStackVisible;
        bool _SecondFactorEnabled;
        bool _SecondFactorDisabled;

        int _DisabledCards;

        public List<UserDebitCards> Cardlist
        {
            set
            {
                // Assigning the list that is already held returns early, because clearing it first
                // would also empty the source before the copy.
                if (value == cardlist)
                    return;

                // The contents are copied in rather than the reference being swapped, so later
                // changes to the caller's list do not reach this one; assigning null just leaves
                // it empty.
                cardlist.Clear();

                if (value != null)
                    cardlist.AddRange(value);

                RaisePropertyChanged();
            }
        }
        public bool IsStandardHeaderVisible
        {
            set { base.SetProperty(ref _IsStandardHeaderVisible, value); }
        }
        public bool IsListViewVisible
        {
            set { base.SetProperty(ref _IsListViewVisible, value); }
        }
        public bool IsNoCardStackVisible
        {
            set { base.SetProperty(ref _IsNoCardStackVisible, value); }
        }
        public bool IsNoCardsEnabledStackVisible
        {
            set { base.SetProperty(ref _IsNoCardsEnabledStackVisible, value); }
        }
        public bool SecondFactorEnabled
        {
            set { base.SetProperty(ref _SecondFactorEnabled, value); }
        }
        public bool SecondFactorDisabled
        {
            set { base.SetProperty(ref _SecondFactorDisabled, value); }
        }
        public bool WaitingPeriodEnabled
        {
            set { base.SetProperty(ref _WaitingPeriodEnabled, value); }
        }
        public int DisabledCards
        {
            set { base.SetProperty(ref _DisabledCards, value); }
        }

        public DebitCardMainManageViewModel(INavigationService navigationService)
        {
            animatedNavigationService = navigationService;
            cardlist = new List<UserDebitCards>();
        }

        public void SetDebitCardProfileAndSecondFactorState()
        {
            // The waiting period lasts while the configured effective time is still ahead of local
            // now. While it lasts, both second-factor flags come out false whatever the service
            // reports.
            bool waitingPeriodEnabled = (Settings.DCSecondFactorConfigurationEffectiveDateTime > System.DateTime.Now);
            bool secondFactorEnabled = (DebitCardServices.IsDebitCardSecondFactorOn && !waitingPeriodEnabled);
            bool secondFactorDisabled = (!DebitCardServices.IsDebitCardSecondFactorOn && !waitingPeriodEnabled);

            WaitingPeriodEnabled = waitingPeriodEnabled;
            SecondFactorEnabled = secondFactorEnabled;
            SecondFactorDisabled = secondFactorDisabled;

            // The reorder runs only during the waiting period. Outside it the card order is left
            // as it is.
            if (waitingPeriodEnabled)
            {
                _OriginalCardlist = new List<UserDebitCards>(cardlist);
                cardlist.Clear();

                for (int i = 0; i < _OriginalCardlist.Count; i++)
                {
                    // Cards that are disabled and not restricted are moved to the front in reverse
                    // order, and all others keep their order at the back. Example: A (disabled), B
                    // (enabled), C (disabled) becomes C, A, B.
                    bool noRestrictions = (_OriginalCardlist[i].Disabled && !_OriginalCardlist[i].Restricted);
                    if (noRestrictions)
                    {
                        cardlist.Insert(0, _OriginalCardlist[i]);
                    }
                    else
                    {
                        cardlist.Add(_OriginalCardlist[i]);
                    }
                }
            }
        }

        void SetListViewVisibility(bool value)
        {
            // All() is true for an empty list; callers reach this only with at least one card, so
            // the no-enabled-cards panel appears only when every present card is disabled. In that
            // case the argument is ignored.
            if (cardlist.All(card => card.Disabled))
            {
                IsListViewVisible = false;
                IsStandardHeaderVisible = false;
                IsNoCardsEnabledStackVisible = true;
            }
            else
            {
                IsListViewVisible = value;
                IsStandardHeaderVisible = value;
                IsNoCardStackVisible = !value;
            }
        }

        public override void OnNavigatedTo(INavigationParameters parameters)
        {
            base.OnNavigatedTo(parameters);
            // Runs before anything else so that any waiting-period reorder is done before counts
            // are taken and before the indexes captured by the profile command are read. The flags
            // it sets are then overwritten below from the navigation parameters.
            SetDebitCardProfileAndSecondFactorState();

            // A missing key counts as false. A present key is cast directly to bool, so it has to
            // hold a bool.
            bool isStandardHeaderVisible = ((parameters.ContainsKey(KnownNavigationParameters.DebitCardStandardHeaderVisible)) && ((bool)(parameters[KnownNavigationParameters.DebitCardStandardHeaderVisible])));

            IsStandardHeaderVisible = isStandardHeaderVisible;
            bool value = true;

            // With no cards, every flag is reset and only the no-card panel is shown; no profile
            // command is built.
            if (cardlist.Count == 0)
            {
                IsListViewVisible = false;
                IsStandardHeaderVisible = false;
                IsNoCardStackVisible = true;
                IsNoCardsEnabledStackVisible = false;
                DisabledCards = 0;
                SecondFactorDisabled = false;
                SecondFactorEnabled = false;
                WaitingPeriodEnabled = false;
            }
            else
            {
                IsNoCardStackVisible =
                    IsNoCardsEnabledStackVisible = false;

                // In this branch the waiting-period flag comes from the navigation parameter, not
                // from the effective time used above.
                bool isWaitingPeriodEnabled = ((parameters.ContainsKey(KnownNavigationParameters.WaitingPeriodEnabled)) && ((bool)(parameters[KnownNavigationParameters.WaitingPeriodEnabled])));

                WaitingPeriodEnabled = isWaitingPeriodEnabled;

                if (isWaitingPeriodEnabled)
                {
                    SecondFactorDisabled = false;
                    SecondFactorEnabled = (DebitCardServices.IsDebitCardSecondFactorOn);
                }
                else
                {
                    SecondFactorDisabled = !(DebitCardServices.IsDebitCardSecondFactorOn);
                    SecondFactorEnabled = (DebitCardServices.IsDebitCardSecondFactorOn);
                }

                // Counts the cards whose Disabled is false. For three cards with one disabled this
                // gives 2.
                DisabledCards = cardlist.Count(card => !card.Disabled);

                SetListViewVisibility(value);

                // Recreated on each navigation with cards. It reads the tapped cell's binding
                // context, so a cell bound to anything other than UserDebitCards yields a null
                // card and index -1. It can always execute.
                profileSelectedCommand = new DelegateCommand<DebitCardSelectionViewCell>(async cell =>
                {
                    UserDebitCards selectedCard = cell.BindingContext as UserDebitCards;

                    // The index is looked up in the current, possibly reordered, list rather than
                    // in the original order.
                    var result = await animatedNavigationService.NavigateAsync(
                        RouteNames.DebitCards.DEBIT_CARD_PROFILE_PAGE,
                        new NavigationParameters
                        {
                            { KnownNavigationParameters.DebitCardProfileSelectedCard, selectedCard },
                            { KnownNavigationParameters.DebitCardProfilePreviouslySelectedCardIndex , cardlist.IndexOf(selectedCard) },
                        }
                    );
                }, sender =>
                {
                    return true;
                });
            }
        }
    }
}
