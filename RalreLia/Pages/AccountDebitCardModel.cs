/*
 * Holds a visibility flag for the no-cards stack and a list of user debit cards, each assigned
 * through a setter-only property into a private field.
 */
using System.Collections.Generic;
using RalreLia.Common;
using RalreLia.DebitCards.Models;

namespace RalreLia.Pages
{
    public class AccountDebitCardModel
    {
        public AccountDebitCardModel()
        {
        }

        bool isNoCardsEnabledStackVisible;
        public bool IsNoCardsEnabledStackVisible
        {
            set
            {
                isNoCardsEnabledStackVisible = value;
            }
        }

        List<UserDebitCards> cardlist;
        /// <summary>
        /// Stores the caller's list reference itself, so later changes to that list show through
        /// this field.
        /// </summary>
        public List<UserDebitCards> Cardlist
        {
            set
            {
                cardlist = value;
            }
        }
    }
}
