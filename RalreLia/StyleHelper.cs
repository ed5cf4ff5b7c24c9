/*
 * Supplies named Xamarin.Forms text styles by pulling Style objects out of the running
 * application's resource dictionary. Private getters each search Application.Current.Resources for
 * one fixed key on every read. Public getters forward to one of those private getters, so many
 * public names resolve to the same shared Style instance. Nothing is cached, so a resource swapped
 * at run time shows up on the next read, and a key that is absent at that moment makes the read
 * throw. Any property may be read only after Application.Current is set and its resources are
 * loaded.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace RalreLia
{
    /// <summary>
    /// Static and without fields, so every value comes from the application's resources at the
    /// moment a getter runs. Changing which private getter a public alias forwards to restyles only
    /// that alias. Editing the resource entry itself restyles every alias that shares it.
    /// </summary>
    public static class StyleHelper
    {
        /// <summary>
        /// First walks the dictionary's key/value pairs in enumeration order and stops at the first
        /// key that string.Equals matches, ordinal and case-sensitive. If no key matches it throws
        /// InvalidOperationException rather than returning null. The as cast gives null instead of
        /// throwing when the entry exists but holds something other than a Style. Example: with 40
        /// entries and this key in twelfth place, each read makes 12 comparisons. Five public
        /// aliases forward here, among them CardAccountNameandAmount and TransactionTableAmount.
        /// </summary>
        static Style CommonRMSmallCellTextStyle
        {
            // NoInlining stops the JIT from folding this getter into its callers, so each access
            // is a real call that runs the full lookup. Every getter in the class carries the same
            // attribute.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRMSmallCellTextStyle")).Value as Style;
        }

        /// <summary>
        /// Resolved fresh on each read. If Application.Current is still null, as before the
        /// Application object is constructed, the dereference throws NullReferenceException before
        /// the search starts. Five public aliases forward here: the card mask, status and number
        /// getters.
        /// </summary>
        static Style CommonRMSmallDarkGrayTextStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRMSmallDarkGrayTextStyle")).Value as Style;
        }

        /// <summary>
        /// Sixteen public aliases forward here, from card balance labels to dialog titles. A change
        /// to this one resource entry therefore alters all of them together.
        /// </summary>
        static Style CommonRMMediumDarkGrayStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRMMediumDarkGrayStyle")).Value as Style;
        }

        /// <summary>
        /// More public aliases forward to this lookup than to any other in the class, twenty-five
        /// in all. A missing or mistyped resource key here breaks the largest number of screens at
        /// once.
        /// </summary>
        static Style CommonRMSmallDarkGrayStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRMSmallDarkGrayStyle")).Value as Style;
        }

        /// <summary>
        /// Backs four public aliases, including GreenButtonLabel and ApplyLabelAsButtonWhiteText.
        /// They all receive the identical Style object.
        /// </summary>
        static Style CommonRMSmallWhiteStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRMSmallWhiteStyle")).Value as Style;
        }

        /// <summary>
        /// Backs the three entry-oriented aliases: DebitCardRestrictionText, SearchInputText and
        /// LookupSelectionText. Whatever setters the resource declares must suit every view type
        /// those aliases are applied to.
        /// </summary>
        static Style CommonRMSmallDarkGrayTextEntryStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRMSmallDarkGrayTextEntryStyle")).Value as Style;
        }

        /// <summary>
        /// Reached through StatementsAccountTitle and AdsTitle, which therefore always return the
        /// same Style reference.
        /// </summary>
        static Style CommonRRMicroCellTextStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRMicroCellTextStyle")).Value as Style;
        }
        /// <summary>
        /// Ten public aliases resolve here, spanning menu items, micro buttons, send-money labels
        /// and the unselected LBA button. Each of those reads repeats the key scan.
        /// </summary>
        static Style CommonRRMicroDarkGrayStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRMicroDarkGrayStyle")).Value as Style;
        }

        /// <summary>
        /// Six aliases forward here, among them LoginPageLabels and LBAButtonSelected. As with
        /// every lookup in this class, a missing key throws on read rather than falling back to a
        /// default style.
        /// </summary>
        static Style CommonRRMicroWhiteStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRMicroWhiteStyle")).Value as Style;
        }

        /// <summary>
        /// Four aliases use this lookup: TransactionTableDate, MoreMenuItemsGray,
        /// ApplyForHomeLoanDisclaimerSmall and ActionableLinkMediumMicro.
        /// </summary>
        static Style CommonRRSmallDarkGrayStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallDarkGrayStyle")).Value as Style;
        }

        /// <summary>
        /// Serves DisabledButtonLabel, ApplyForLoanDisclaimerSmallWhite and SelectListTextLabel.
        /// All three share one Style instance from the dictionary.
        /// </summary>
        static Style CommonRRSmallWhiteStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallWhiteStyle")).Value as Style;
        }

        /// <summary>
        /// Five aliases forward here, including InputScreenOptionInputDisabled and
        /// SendMoneyOverviewWhiteLabels.
        /// </summary>
        static Style CommonRRMediumWhiteStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRMediumWhiteStyle")).Value as Style;
        }

        /// <summary>
        /// The sole public route to this resource is TransactionTableSubText.
        /// </summary>
        static Style CommonRRSmallLightGrayStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallLightGrayStyle")).Value as Style;
        }

        /// <summary>
        /// Shared by TransactionTableDatePending and the two disabled label-as-button aliases.
        /// </summary>
        static Style CommonRRSmallVeryLightGrayStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallVeryLightGrayStyle")).Value as Style;
        }

        /// <summary>
        /// Five aliases forward here: the transaction error texts, both inline-error getters and
        /// ActionRedButtonLabel. A change to this entry affects every error presentation that uses
        /// them.
        /// </summary>
        static Style CommonRRSmallRejectedRedStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallRejectedRedStyle")).Value as Style;
        }

        /// <summary>
        /// The sole public route to this resource is TransactionTableTitle.
        /// </summary>
        static Style CommonRRSmallDefaultTypeLightStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallDefaultTypeLightStyle")).Value as Style;
        }

        /// <summary>
        /// Backs TransactionDetailDisclaimerText, TransactionDetailInReview and
        /// FAQDisclaimerTextLabel.
        /// </summary>
        static Style CommonRRSmallGrayTextStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallGrayTextStyle")).Value as Style;
        }

        /// <summary>
        /// Four aliases resolve here, including TransactionDetailLabel, LoanSelectionLabelText16
        /// and StatementListText.
        /// </summary>
        static Style CommonRRMediumDarkStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRMediumDarkStyle")).Value as Style;
        }

        /// <summary>
        /// The sole public route to this resource is FAQMenuSubTitleLabel.
        /// </summary>
        static Style CommonRRMediumDarkGrayStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRMediumDarkGrayStyle")).Value as Style;
        }

        /// <summary>
        /// The sole public route to this resource is InputScreenOptionInput. Its disabled
        /// counterpart reads a different key.
        /// </summary>
        static Style CommonRRLargeWhiteStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRLargeWhiteStyle")).Value as Style;
        }

        /// <summary>
        /// Reached through HomeLoanApplyTitle and DialogTitleDarkGray20ptLabel.
        /// </summary>
        static Style CommonRRLargeDarkGrayTextStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRLargeDarkGrayTextStyle")).Value as Style;
        }

        /// <summary>
        /// Public getters hold no lookup of their own. Each returns whatever its private target
        /// returns, including null from a failed cast or the exception from a missing key or a null
        /// Application.Current.
        /// </summary>
        public static Style CardAccountNameandAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallCellTextStyle;
        }

        public static Style CardAccountMaskandAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextStyle;
        }

        /// <summary>
        /// Returns the same Style reference as CardAccountMaskandAmount. The two can only be styled
        /// apart by pointing this getter at another private lookup.
        /// </summary>
        public static Style CardAccountMaskandAmountRedV2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextStyle;
        }

        public static Style CardAccountMaskandAmountV2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallCellTextStyle;
        }

        public static Style CardAccountStatusOff
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextStyle;
        }

        public static Style CardAccountStatusOn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextStyle;
        }

        public static Style CardAccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextStyle;
        }

        public static Style DebitCardAccountMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallCellTextStyle;
        }

        public static Style DebitCardRestrictionText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextEntryStyle;
        }

        /// <summary>
        /// Forwards to the small white lookup, unlike CardAccountMaskandAmountRedV2, which forwards
        /// to the dark-gray text lookup.
        /// </summary>
        public static Style CardAccountMaskandAmountRed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallWhiteStyle;
        }

        public static Style CardBalanceLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        /// <summary>
        /// Resolves to the identical object CardBalanceLabel returns, so the two labels cannot
        /// differ unless the target changes.
        /// </summary>
        public static Style CardBalanceLabelRed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style CardDetailsContent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style CardDetailsLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style CardSubHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style CardTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style CardLocationHeader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style HeadlineTableAccount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style HeadlineTableDateandAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style HeadlineTableLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style LegalLineLabels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style HeadlineTableTitleandAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style TransactionTableAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallCellTextStyle;
        }

        public static Style TransactionTableDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkGrayStyle;
        }

        /// <summary>
        /// The pending variant reads a different key from TransactionTableDate. Callers switching
        /// between them get two distinct Style objects.
        /// </summary>
        public static Style TransactionTableDatePending
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallVeryLightGrayStyle;
        }

        public static Style TransactionTablePrimaryLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style TransactionTableSubText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallLightGrayStyle;
        }

        /// <summary>
        /// Shares its Style with InlineError, TransactionDetailErrorText and the other red-lookup
        /// aliases. Setting a property on the returned object changes it for all of them.
        /// </summary>
        public static Style TransactionTableSubTextError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallRejectedRedStyle;
        }

        public static Style TransactionTableTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDefaultTypeLightStyle;
        }

        public static Style TransactionDetailDisclaimerText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallGrayTextStyle;
        }

        public static Style TransactionDetailLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumDarkStyle;
        }

        public static Style TransactionDetailSubText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style TransactionDetailSubTextMedium
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style TransactionDetailInReview
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallGrayTextStyle;
        }

        public static Style TransactionDetailErrorText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallRejectedRedStyle;
        }

        public static Style InputScreenLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        /// <summary>
        /// Targets CommonRRSmallDarkStyle, which is declared further down the class. Member order
        /// has no effect in C#, so the forward reference compiles and resolves normally.
        /// </summary>
        public static Style InputScreenHintText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkStyle;
        }

        public static Style InputScreenDisclaimerSmallText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style InputScreenInputText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style SelectionScreenPrimaryLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style FAQMenuSubTitleLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumDarkGrayStyle;
        }

        public static Style SelectionScreenPrimaryItem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style SelectionScreenSecondaryLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        /// <summary>
        /// The property name is used exactly as spelled by any XAML or code that refers to it.
        /// Renaming it breaks those references.
        /// </summary>
        public static Style InformaitonalInlineError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallRejectedRedStyle;
        }

        public static Style InlineError
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallRejectedRedStyle;
        }

        /// <summary>
        /// FontAwesomeButtonText gets the generic small dark-gray style here. Any icon font must
        /// come from that resource entry or from the caller.
        /// </summary>
        public static Style FontAwesomeButtonText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style MoreMenuItems
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style MoreMenuItemsGreenBold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style MoreMenuItemsBold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        /// <summary>
        /// Reads a different lookup from MoreMenuItemsBold, although both are bold menu variants.
        /// </summary>
        public static Style MoreMenuItemsWhiteBold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumWhiteStyle;
        }

        public static Style MoreMenuItemsGray
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkGrayStyle;
        }

        public static Style MoreMenuItemsSmall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style ActionableLink
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style ActionableLinkWhiteMedium
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumWhiteStyle;
        }

        public static Style ActionableLinkButton
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style ContentScreenHeadlineTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        public static Style ContentScreenParagraph
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style SearchInputText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextEntryStyle;
        }

        public static Style ButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        /// <summary>
        /// Shares the CommonRRSmallDark lookup with InputScreenHintText, ActionableLinkGreenSmall
        /// and WhiteButtonGreenTextLabel.
        /// </summary>
        public static Style ActionGreenButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkStyle;
        }

        public static Style ActionRedButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallRejectedRedStyle;
        }

        public static Style ActionGreyButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style InputScreenHintInputText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        /// <summary>
        /// The only private lookup placed after the public aliases. It behaves exactly like the
        /// others: a full scan on each read, an exception on a missing key, and null on a non-Style
        /// value.
        /// </summary>
        static Style CommonRRSmallDarkStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => Application.Current.Resources.First(x => x.Key.Equals("CommonRRSmallDarkStyle")).Value as Style;
        }

        public static Style ActionableLinkGreenSmall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkStyle;
        }

        public static Style LookupSelectionText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayTextEntryStyle;
        }

        /// <summary>
        /// Paired with InputScreenOptionInputDisabled below. The two read different keys, so
        /// toggling between them swaps one Style object for another.
        /// </summary>
        public static Style InputScreenOptionInput
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRLargeWhiteStyle;
        }

        public static Style InputScreenOptionInputDisabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumWhiteStyle;
        }

        /// <summary>
        /// The disabled label reads the small white lookup, while GreenButtonLabel reads the RM
        /// small white lookup. The enabled and disabled states therefore come from separate
        /// resource entries.
        /// </summary>
        public static Style DisabledButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallWhiteStyle;
        }

        public static Style GreenButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallWhiteStyle;
        }

        public static Style FAQBoldTextLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style FAQRegularTextLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style FAQDisclaimerTextLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallGrayTextStyle;
        }

        public static Style ActionableLinkGreenMedium
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumDarkStyle;
        }

        public static Style ApplyForLoanDisclaimerSmallWhite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallWhiteStyle;
        }

        public static Style ApplyForHomeLoanDisclaimer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style ApplyForHomeLoanDisclaimerSmall
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkGrayStyle;
        }

        public static Style HomeLoanApplyTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRLargeDarkGrayTextStyle;
        }

        public static Style LoanSelectionLabelText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        /// <summary>
        /// Forwards to the medium dark lookup, while LoanSelectionLabelText forwards to the small
        /// dark-gray one.
        /// </summary>
        public static Style LoanSelectionLabelText16
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumDarkStyle;
        }

        public static Style CardDisabledButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style CardButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroWhiteStyle;
        }

        public static Style CardRedButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroWhiteStyle;
        }

        public static Style DialogDarkGrayMeduimTextLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style DialogTitleDarkGrayLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMMediumDarkGrayStyle;
        }

        /// <summary>
        /// Shares its Style with HomeLoanApplyTitle through the large dark-gray text lookup.
        /// </summary>
        public static Style DialogTitleDarkGray20ptLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRLargeDarkGrayTextStyle;
        }

        public static Style GreenButtonLabelWhiteText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallWhiteStyle;
        }

        public static Style ApplyLabelAsButtonWhiteText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallWhiteStyle;
        }

        public static Style ApplyLabelAsButtonBlackText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style DisabledLabelAsButtonLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallVeryLightGrayStyle;
        }

        /// <summary>
        /// Returns the same object as DisabledLabelAsButtonLabel above.
        /// </summary>
        public static Style DisabledLabelAsButtonVeryLightGrayTextLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallVeryLightGrayStyle;
        }

        public static Style WhiteButtonGreenTextLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkStyle;
        }

        public static Style SelectListTextLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallWhiteStyle;
        }

        public static Style WhiteButtonLabelMicro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        /// <summary>
        /// The disabled micro variant reads the medium white lookup, while WhiteButtonLabelMicro
        /// reads the micro dark-gray one.
        /// </summary>
        public static Style WhiteButtonLabelMicroDisabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumWhiteStyle;
        }

        /// <summary>
        /// StatementsAccountTitle and AdsTitle are the only callers of the micro cell text lookup.
        /// </summary>
        public static Style StatementsAccountTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroCellTextStyle;
        }

        public static Style AdsTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroCellTextStyle;
        }

        public static Style ButtonLabelMicro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style ActionableLinkSmallMicro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style ActionableLinkMediumMicro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRSmallDarkGrayStyle;
        }

        public static Style ScheduleOfFeesText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style StatementListText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumDarkStyle;
        }

        /// <summary>
        /// Returns the same Style as CardAccountNameandAmount despite the Micro suffix, because
        /// both forward to the small cell text lookup.
        /// </summary>
        public static Style CardAccountNameandAmountMicro
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallCellTextStyle;
        }

        public static Style SMSPhoneNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style SMSOfferTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style SendMoneyTextLabels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style SendMoneyTextLabelsBold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRMSmallDarkGrayStyle;
        }

        public static Style SendMoneyFooterTextLabels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroWhiteStyle;
        }

        /// <summary>
        /// Identical in result to SendMoneyFooterTextLabels. Both forward to the micro white
        /// lookup.
        /// </summary>
        public static Style SendMoneyErrorFooterTextLabels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroWhiteStyle;
        }

        public static Style SendMoneyOverviewButtons
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        public static Style SendMoneyOverviewWhiteLabels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMediumWhiteStyle;
        }

        public static Style LoginPageLabels
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroWhiteStyle;
        }

        /// <summary>
        /// LBAButtonUnSelected and LBAButtonSelected read different keys, micro dark-gray and micro
        /// white. Switching a view between them swaps whole Style objects rather than changing
        /// single properties.
        /// </summary>
        public static Style LBAButtonUnSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroDarkGrayStyle;
        }

        /// <summary>
        /// Selected state of the LBA button pair. This lookup also backs LoginPageLabels and the
        /// card button labels, so editing its resource affects all of them.
        /// </summary>
        public static Style LBAButtonSelected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => CommonRRMicroWhiteStyle;
        }

    }
}
