/*
 * Builds the Xamarin.Forms views for an accounts card: a title and nickname column, a balance
 * column with an info button that opens a popup sheet through Shell, a row of evenly split
 * label/value pairs, colored header bars, a styled text cell, and a ContentView that places popup
 * content by RelativeLayout constraints. Colors come from Application.Current.Resources by key,
 * are cast to string and are turned into a Color by AppStyleUtils.getColor. A missing key or a
 * value that is not a string throws inside the constructor that reads it.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace RalreLia
{
	#region [Custom Stack Layouts for Accounts Screen]

	// Left Side Account Information Column
	public class AccountColumnLayout : StackLayout
	{
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AccountColumnLayout(string accountTitle, string accountNickName, double parentWidth, double rowHeight) : base()
		{
			// Column Level Layout
			this.BackgroundColor = AppStyleUtils.getColor((string)Application.Current.Resources["BackgroundColor"]);
			this.Orientation = StackOrientation.Vertical;
			this.HorizontalOptions = LayoutOptions.FillAndExpand;
			this.VerticalOptions = LayoutOptions.FillAndExpand;
			// The top padding is 0 here, while the balance column pads its top too, so this
			// column's content starts higher.
			this.Padding = new Thickness(AppGlobalConstants.COL_1_HORZ_PADDING, 0, AppGlobalConstants.COL_1_RIGHT_PADDING, AppGlobalConstants.COL_1_VERT_PADDING);

			//  Now process the AccountTitle Element
			StackLayout titleLayout = new StackLayout
			{
				Orientation = StackOrientation.Vertical,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand,
			};

			// Both labels request half of rowHeight minus the bottom padding, so together they
			// fill the padded row. For example, rowHeight 80 with COL_1_VERT_PADDING 10 gives each
			// label 35.
			titleLayout.Children.Add(new Label
			{
				Text = accountTitle,
				TextColor = AppStyleUtils.getColor((string)Application.Current.Resources["BankAccountTitle"]),
				FontFamily = AppStyleUtils.getOpenSansRegularFont(),
				FontSize = AppStyleUtils.SCALE_150,
				HeightRequest = ((rowHeight - AppGlobalConstants.COL_1_VERT_PADDING) / 2),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.StartAndExpand,
			});

			// Add Account Nickname - Can be empty but we will position it to force title to the top of the panel.
			titleLayout.Children.Add(new Label
			{
				FontFamily = AppStyleUtils.getOpenSansRegularFont(),
				FontSize = 13,
				TextColor = AppStyleUtils.getColor((string)Application.Current.Resources["BankAccountText"]),
				Text = accountNickName,
				HeightRequest = ((rowHeight - AppGlobalConstants.COL_1_VERT_PADDING) / 2),
				VerticalOptions = LayoutOptions.EndAndExpand,
			});

			// Now add this to parent layout
			this.Children.Add(titleLayout);
		}
	}
    
    // Bottom/Additional Info Layout
    public class AdditionalInfoLayout : StackLayout
    {
        /// <summary>
        /// This property can only be set. It writes the same value to the left and right padding
        /// and keeps the current top and bottom.
        /// </summary>
        public double HorizontalPadding
        {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { Padding = new Thickness(value, Padding.Top, value, Padding.Bottom); }
        }
        /// <summary>
        /// This property can only be set. It writes the same value to the top and bottom padding
        /// and keeps the current left and right.
        /// </summary>
        public double VerticalPadding
        {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { Padding = new Thickness(Padding.Left, value, Padding.Right, value); }
        }

		/// <summary>
		/// Padding starts at zero, so the two padding setters each change one axis from a known
		/// base.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AdditionalInfoLayout() : base()
        {
            this.Orientation = StackOrientation.Horizontal;
            this.HorizontalOptions = LayoutOptions.FillAndExpand;
            this.VerticalOptions = LayoutOptions.FillAndExpand;
            this.BackgroundColor = Color.White;
            this.Padding = new Thickness(0);
        }

		/// <summary>
		/// Each call appends one child stack per element and does not clear earlier children, so
		/// calling it twice doubles the row.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Process(double parentWidth, List<AdditionalInfoElement> iElements)
        {
            // With an empty list the method returns before the division below, so no zero-width
            // split happens and no children are added.
            if (iElements.Count == 0)
            {
                return;
            }
            // The width is split evenly across the elements. For example, parentWidth 300 with 3
            // elements gives each stack 100.
            double stackWidth = parentWidth / iElements.Count;
            foreach ( var element in iElements )
            {
                StackLayout newStack = new StackLayout()
                {
                    WidthRequest = stackWidth,
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Start,
                    VerticalOptions = LayoutOptions.Center,
                    Spacing = 0
                };
                // Label and Value are both optional. An element with neither still adds an empty
                // stack, which keeps its width slot in the row.
                if ( element.Label != null )
                {
                    newStack.Children.Add(element.Label);
                }
                if ( element.Value != null )
                {
                    newStack.Children.Add(element.Value);
                }

                this.Children.Add(newStack);
            }
        }
    }
    
    // Balance Column
    public class BalanceColumnLayout: StackLayout
    {
		/// <summary>
		/// Nests a right-aligned horizontal row, holding the amount label and the info button,
		/// inside a vertical stack. The popup sheet is built once, here, and the same sheet is
		/// reused on every tap.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BalanceColumnLayout(string balanceAmount, string accountComment, double parentWidth, double rowHeight, Bank.Online.Accounts.BankAccount account) : base()
        {
			// Handle layout padding
			this.BackgroundColor = AppStyleUtils.getColor((string)Application.Current.Resources["BackgroundColor"]);
			// Top and bottom both use COL_1_VERT_PADDING here, unlike the title column.
			this.Padding = new Thickness(AppGlobalConstants.COL_1_HORZ_PADDING, AppGlobalConstants.COL_1_VERT_PADDING, AppGlobalConstants.COL_1_RIGHT_PADDING, AppGlobalConstants.COL_1_VERT_PADDING);
            this.Orientation = StackOrientation.Vertical;
            this.HorizontalOptions = LayoutOptions.FillAndExpand;
            this.VerticalOptions = LayoutOptions.FillAndExpand;

            // Layout Area for the Balance Section
            StackLayout balanceLayout = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            
            // Add to parent Layout
            this.Children.Add(balanceLayout);
            
            // Layout Area for the Balance
            StackLayout balanceSubLayout = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            
            // Add to parent Layout
            balanceLayout.Children.Add(balanceSubLayout);
            
            // Let's write the amount to the Additional Info
            balanceSubLayout.Children.Add(new Label()
            {
                Text = balanceAmount,
                TextColor = AppStyleUtils.getColor((string)Application.Current.Resources["BankBalanceAmount"]),
                FontFamily = AppStyleUtils.getOpenSansRegularFont(),
                FontSize = AppStyleUtils.SCALE_125,
                HeightRequest = rowHeight,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                LineBreakMode = LineBreakMode.NoWrap,
                Margin = new Thickness ( 4 , 0 , 4, 0)
            });

            // Add an information button for the specific account
            ImageButton iButton = new ImageButton()
            {
                HeightRequest = AppStyleUtils.ImageButtonSmallSquare.HeightRequest,
                WidthRequest = AppStyleUtils.ImageButtonSmallSquare.WidthRequest,
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
			// account is dereferenced for AccountType below, so it must not be null. Loan accounts
			// get the Loan info layout and every other type gets the Account layout.
			AppStyleUtils.loadImage(iButton, "helpabout_btn", Shared.Styles.AppImageSize.SMALL);
            // As we create the "Additional Info" button we'll dynamically create the popup screen that it uses to present the info window.
            
			// Add a line that describes what an 'available balance' is
			var filePath = AppStyleUtils.GetAccountInfoHtmlData(account, account.AccountType == AccountTypeCode.Loan ? AccountInfoLayoutType.Loan : AccountInfoLayoutType.Account, false);
			var infoView = AppStyleUtils.GetWebView(filePath);
			// The sheet's ClickedCommand closes it with Shell.Current.HidePopup(false), so the
			// sheet dismisses itself.
			BalanceInformationSheet sheetContent = new BalanceInformationSheet(infoView);

			// Connect the sheetContent() event to hide the sheet!
			sheetContent.ClickedCommand = () =>
			{
				// Close the popup
				Shell.Current.HidePopup(false);
			};

            // Attach the command
            iButton.Command = new Command( execute: async () => 
            {
				// Each tap shows the same prebuilt sheetContent instance through Shell.Current.
				await Shell.Current.ShowPopupAsync(sheetContent);
			});

            // The button is added after the amount, so it sits to the right of the amount in the
            // horizontal row.
            balanceSubLayout.Children.Add(iButton);
        }
    }
    
    // Card Header - Currently has the bottom Colored Bar attached to it.
    public class CardHeaderBottomColoredBarLayout : StackLayout
    {
		/// <summary>
		/// Builds a two-row bar from a three-column grid. Row 0 is yellow across all columns; in
		/// row 1, green fills the first column and blue fills the other two.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CardHeaderBottomColoredBarLayout(double parentWidth) : base()
        {
            Padding = new Thickness(0.0);
            Margin = new Thickness(0.0);
            // Grid.Children.Add(view, left, right, top, bottom) treats right and bottom as
            // exclusive. So (0, 3, 0, 1) spans columns 0 to 2 of row 0, (0, 1, 1, 2) is column 0
            // of row 1, and (1, 3, 1, 2) is columns 1 to 2 of row 1.
            Grid topBarGrid = new Grid
            {
                RowSpacing = 0,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = parentWidth,
                Children =
                {
                    // Yellow - Row 1 Col 1 + 2 + 3
                    {
                        new BoxView
                        {
                            BackgroundColor = AppStyleUtils.getColor((string) Application.Current.Resources["BankYellow"]),
                            Margin = new Thickness(0)
                        }, 0, 3, 0, 1
                    },
                    // Green - Row 2 Col 1/3 (Col 2 Empty)
                    {
                        new BoxView
                        {
                            BackgroundColor = AppStyleUtils.getColor((string) Application.Current.Resources["BankGreen"])
                        }, 0, 1, 1, 2
                    },
                    // Blue - Row 2 Col 2/3 (Col 1 Empty)
                    {
                        new Grid
                        {
                            RowSpacing = 0,
                            Margin = new Thickness(0.0),
                            Padding = new Thickness(0.0),
                            Children = {
                                { new BoxView
                                    {
                                        BackgroundColor = AppStyleUtils.getColor((string) Application.Current.Resources["BankBlue"])
                                    } }
                            }
                        }, 1, 3, 1, 2
                    }
                },
                // Each Column Configured as a 1/3 of the total card width
                ColumnDefinitions = { new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }, new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) } }
            };

            // Add the Bar to the layout
            Children.Add(topBarGrid);
        }
    }
    
    // Card Header - Currently has the top Colored Bar attached to it.
    public class CardHeaderLayout : StackLayout
	{
		/// <summary>
		/// Lays out a horizontal yellow strip with the title label first and a blue bar after it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CardHeaderLayout(double parentWidth, string cardTitle) : base()
        {
            Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            Margin = new Thickness(0.0, 0.0, 0.0, 0.0);

            BackgroundColor = AppStyleUtils.getColor((string)Application.Current.Resources["BankYellow"]);
            // cardTitle is only the starting text. The label is then passed to the localization
            // lookup under the fixed key TITLE_ACCOUNTS_SCREEN whatever cardTitle was, with a
            // callback that does nothing.
            Label cardTitleText = new Label
            {
                Text = cardTitle,
                TextColor = AppStyleUtils.getColor((string)Application.Current.Resources["Black0"]),
                FontFamily = AppStyleUtils.getOpenSansSemiboldFont(),
                FontSize = AppStyleUtils.SCALE_125,
                Margin = new Thickness(12, 6, 12, 6),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
            };
            // At this point we'll update the Title to a localized title if available in our translator
            LocalizationResourceManager.Current.GetLocalizedString("TITLE_ACCOUNTS_SCREEN", cardTitleText, () =>
            {
            });
            
            // Blue Bar
            Grid cardBlueBar = new Grid
            {
                RowSpacing = 0,
                Margin = new Thickness(0.0),
                Padding = new Thickness(0.0),
                Children = {
                              { new BoxView
                                        {
                                            BackgroundColor = AppStyleUtils.getColor((string) Application.Current.Resources["BankBlue"])
                                        } }
                          }
                       };
            
            // Main Area
            this.Orientation = StackOrientation.Horizontal;
            this.HorizontalOptions = LayoutOptions.FillAndExpand;
            
            // Now the Title
            this.Children.Add(cardTitleText);
            
            // Last the Blue Bar
            this.Children.Add(cardBlueBar);
        }
    }
    #endregion
    
    // Custom XAMARIN Layout Cells
    public class AuthContactCell : TextCell
	{
		/// <summary>
		/// Sets the cell height to AppStyleUtils.REQ_H and colors its text from the BankBlue
		/// resource.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AuthContactCell()
        {
            Height = AppStyleUtils.REQ_H;
            TextColor = AppStyleUtils.getColor((string) Application.Current.Resources["BankBlue"]);
        }
    }
    
    // APP POPWINDOW LAYOUT CLASSES
    public partial class PopupLayout : ContentView
    {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PopupLayout()
        {
        }

        /// <summary>
        /// The new keyword hides ContentView.Content. Assigning through a PopupLayout reference
        /// puts the view inside layoutContainer, while assigning through a ContentView-typed
        /// reference replaces the whole content instead.
        /// </summary>
        public new View Content
        {
			[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                layoutContainer.Content = value;
            }
        }
        
		/// <summary>
		/// Places the popup at the top-left corner (0, 0), with width and height both taken from
		/// AutoSizeConstraint.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowPopup(View popupView)
        {
            ShowPopup(popupView, Constraint.Constant(0), Constraint.Constant(0), null, null);
        }

		/// <summary>
		/// The view is assigned as content first, and its constraints are then set as
		/// RelativeLayout attached properties. A null width or height falls back to
		/// AutoSizeConstraint.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowPopup(View popupView, Constraint xConstraint, Constraint yConstraint, Constraint widthConstraint = null, Constraint heightConstraint = null)
        {
            Content = popupView;
            if ( heightConstraint == null )
            {
                heightConstraint = AutoSizeConstraint;
            }

            RelativeLayout.SetXConstraint(popupView, xConstraint);
            RelativeLayout.SetYConstraint(popupView, yConstraint);
            RelativeLayout.SetWidthConstraint(popupView, widthConstraint == null ? AutoSizeConstraint : widthConstraint);
            RelativeLayout.SetHeightConstraint(popupView, heightConstraint);
        }

        /// <summary>
        /// Display popup relative to a specified view
        /// </summary>
        /// <param name="popupView">The popup content</param>
        /// <param name="presenter">The view that presents the popup</param>
        /// <param name="location">The popup location relative to the parent view</param>
        /// <param name="paddingX">Add padding to popup position on the x-axis</param>
        /// <param name="paddingY">Add padding to popup position on the y-axis</param>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ShowPopup(View popupView, View presenter, PopupLocation location, float paddingX = 0, float paddingY = 0)
        {
            // Climbs the Parent chain to the topmost ancestor that is still a View, stopping at
            // the first parent that is not a View, such as a Page.
            View presenterWindow = presenter;
            while (presenterWindow.Parent is View parentView)
            {
                presenterWindow = parentView;
            }

            // The Constant cases below use these bounds, while the RelativeToView cases use the
            // presenter's X and Y within its own parent.
            var bounds = presenter.GetAbsoluteBounds();
            switch (location)
            {
                // Pins the popup to the bottom of the topmost ancestor. For example, with ancestor
                // Y 0, height 800 and a popup 200 high, y is 600; x is the presenter's left edge
                // plus paddingX.
                case PopupLocation.BottomLeft:
                    ShowPopup(
                        popupView,
                        Constraint.Constant(bounds.Left + paddingX),
                        Constraint.RelativeToView(presenterWindow, (parent, sibling) => parent.Y + parent.Height - sibling.Height),
                        null,
                        null);
                    break;
                // Puts the popup's top-left corner on the presenter's top-left corner plus the
                // padding, with the presenter's width, so the popup overlays the presenter.
                case PopupLocation.Top:
                    ShowPopup(
                        popupView,
                        Constraint.Constant(bounds.Left + paddingX),
                        Constraint.Constant(bounds.Top + paddingY),
                        Constraint.Constant(bounds.Width),
                        null);
                    break;
                // Starts the popup at the presenter's right edge and matches the presenter's width
                // and height.
                case PopupLocation.Right:
                    ShowPopup(
                        popupView,
                        Constraint.Constant(bounds.Right + paddingX),
                        Constraint.Constant(bounds.Top + paddingY),
                        Constraint.Constant(bounds.Width),
                        Constraint.Constant(bounds.Height));
                    break;
                // Centers the popup horizontally under the presenter. For example, with presenter
                // X 20, width 200 and a popup 100 wide, x is 20 + 100 - 50 = 70 before paddingX; y
                // is the presenter's bottom plus paddingY.
                case PopupLocation.Bottom:
                    ShowPopup(
                        popupView,
                        Constraint.RelativeToView(presenter, (parent, sibling) => parent.X + (parent.Width / 2) - (sibling.Width / 2) + paddingX),
                        Constraint.RelativeToView(presenter, (parent, sibling) => parent.Y + parent.Height + paddingY),
                        Constraint.Constant(bounds.Width),
                        null);
                    break;
                // Centers the popup on the presenter on both axes, each shifted by its padding.
                case PopupLocation.Center:
                    ShowPopup(
                        popupView,
                        Constraint.RelativeToView(presenter, (parent, sibling) => parent.X + (parent.Width / 2) - (sibling.Width / 2) + paddingX),
                        Constraint.RelativeToView(presenter, (parent, sibling) => parent.Y + (parent.Height / 2) - (sibling.Height / 2) + paddingY),
                        Constraint.Constant(bounds.Width),
                        null);
                    break;
                // Any other location leaves the popup content unchanged and shows nothing.
                default:
                    break;
            }
        }

		/// <summary>
		/// Does nothing when no content is showing. Otherwise it shifts the content right by this
		/// view's width and then clears it, and the removed view keeps that TranslationX.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DismissPopup()
        {
            if (layoutContainer?.Content != null)
            {
                layoutContainer.Content.TranslationX = Width;
                layoutContainer.Content = null;
            }
        }
    }
}
