/*
 * Builds Xamarin.Forms views for account transaction screens. It picks a header icon, and
 * sometimes a tap action, from the account's product family, and it appends caption and value rows
 * to a StackLayout passed in by the caller. The class is static and has no fields, so its only
 * effect is to change the layouts it is given. The AddInformationRow overloads differ in styling,
 * in alignment and in whether a FormFieldFactory.BottomBox comes before the caption.
 */
using Bank.Online.Accounts;
using RalreLia.CustomRenderers;
using RalreLia.Helpers;
using Xamarin.Forms;
using System.Threading.Tasks;

namespace RalreLia.Transactions.Headers
{
    public static class HeaderFactory
    {
        /// <summary>
        /// Tests the product family in order and stops at the first match. The matching branch
        /// creates the icon, may attach a TapGestureRecognizer to header, and then adds the icon to
        /// header's children.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] private static void
        GetHeaderIcon(
          BankAccount account,
          StackLayout header,
          StackLayout topRowLayout,
          AccountActivityPage page,
          out FontAwesome5Label icon
        ) {
          icon             = null;
          var pfType       = account.ProductFamilyType;

          // This branch is checked first, so a personal line of credit whose AccountType is
          // ConsumerLoanHeader still gets the file-o icon, not the money-bill one.
          if (pfType == ProductFamily.PersonalLineofCredit) {
            icon           = new FontAwesome5Label("file-o");

						header.GestureRecognizers.Add(new TapGestureRecognizer {
							Command = new Command(async () => {
								await Task.Delay(0);
							}),
						});
					} else if (pfType == ProductFamily.PersonalLoan
                  || account.AccountType == AccountType.ConsumerLoanHeader) {
            // The PrimaryColor lookup throws KeyNotFoundException if the resource key is missing,
            // and the cast throws InvalidCastException if the stored value is not a Color.
            icon           = new FontAwesome5Label(
              null,
              "fas fa-money-bill",
              color:(Color)App.Instance.Resources["PrimaryColor"]
            );
          } else if (pfType == ProductFamily.SpendSave
                  || pfType == ProductFamily.Basic) {
            icon           = new FontAwesome5Label(
              "refresh",
              color:(Color)App.Current.Resources["PrimaryColor"]
            );

            // Tapping these headers makes the app navigation service go to the TransactionRules
            // page.
            header.GestureRecognizers.Add(new TapGestureRecognizer {
              Command = new Command(async () => {
                await App.NavigationService.NavigateAsync("TransactionRules");
              }),
            });
          }

          // When no family matches, icon stays null, the caller receives null, and header gets no
          // new child.
          if (icon != null) {
            header.Children.Add(icon);
            return;
          }
        }

        /// <summary>
        /// The caption from FormFieldFactory.NewLabel is added before the value label, so the
        /// caption comes first in the layout. The value label gets a HoverEffect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void
        AddInformationRow(string label, string value, StackLayout layout) {
					var labeledValue  = new Label { Text = value };
					labeledValue.Effects.Add(new HoverEffect());
					layout.Children.Add(FormFieldFactory.NewLabel(label, 13));
					layout.Children.Add(labeledValue);
				}

        /// <summary>
        /// The color argument is a resource key, not a color: it is looked up in
        /// App.Current.Resources and cast to Color. When expand is true the value is aligned Start,
        /// and when it is false the value uses FillAndExpand. No HoverEffect is attached in this
        /// overload.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void
        AddInformationRow(
          string label,
          string value,
          StackLayout layout,
          string color,
          bool expand,
          bool bold = false
        ) {
					var labeledValue  = new Label {
            Text = value,
            FontAttributes = (bold) ? FontAttributes.Bold : FontAttributes.None,
            TextColor = (Color)App.Current.Resources[color],
            LineBreakMode = LineBreakMode.WordWrap,
            HorizontalOptions = (expand) ? LayoutOptions.Start : LayoutOptions.FillAndExpand,
          };
          layout.Children.Add(FormFieldFactory.NewLabel(label, 13));
          layout.Children.Add(labeledValue);
        }

        /// <summary>
        /// Adds FormFieldFactory.BottomBox ahead of the caption, so the row puts three children
        /// into layout. The value keeps the given style, wraps by word, fills the width and gets a
        /// HoverEffect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void
        AddInformationRow(string label, string value, StackLayout layout, Style _style) {
					var labeledValue    = new Label {
						Text            = value,
						Style           = _style,
						LineBreakMode   = LineBreakMode.WordWrap,
						HorizontalOptions = LayoutOptions.FillAndExpand,
					};
					labeledValue.Effects.Add(new HoverEffect());
					layout.Children.Add(FormFieldFactory.BottomBox);
					layout.Children.Add(FormFieldFactory.NewLabel(label, 13));
					layout.Children.Add(labeledValue);
				}

        /// <summary>
        /// Adds four children: BottomBox, then a vertical stack with the caption styled by _style2,
        /// then a horizontal row with the bold value, and last a horizontal row with a
        /// user-circle-o icon aligned End. No HoverEffect is attached here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void
        AddInformationRow(string label, string value, StackLayout layout, Style _style, Style _style2, bool expand) {
					var labeledValue    = new Label {
						Text            = value,
						Style           = _style,
						HorizontalOptions = (expand) ? LayoutOptions.Start : LayoutOptions.FillAndExpand,
            FontAttributes    = FontAttributes.Bold,
						LineBreakMode   = LineBreakMode.WordWrap,
					};
          var iconImg         = new FontAwesome5Label("user-circle-o", true);
          iconImg.HorizontalOptions = LayoutOptions.End;

					var stackedLayout = new StackLayout { Orientation = StackOrientation.Vertical };
					var fLayout       = new StackLayout { Orientation = StackOrientation.Horizontal };
					var sLayout       = new StackLayout { Orientation = StackOrientation.Horizontal };
					stackedLayout.Children.Add(FormFieldFactory.NewLabel(label, 13, style:_style2));
					fLayout.Children.Add(labeledValue);
					sLayout.Children.Add(iconImg);
					layout.Children.Add(FormFieldFactory.BottomBox);
					layout.Children.Add(stackedLayout);
					layout.Children.Add(fLayout);
					layout.Children.Add(sLayout);
				}

				/// <summary>
				/// Works like the single-Style overload above, except that expand sets the value's
				/// alignment: Start when true, FillAndExpand when false.
				/// </summary>
				[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal static void
				AddInformationRow(string label, string value, StackLayout layout, Style _style, bool expand) {
					var labeledValue    = new Label {
						Text            = value,
						Style           = _style,
						HorizontalOptions = (expand) ? LayoutOptions.Start : LayoutOptions.FillAndExpand,
						LineBreakMode   = LineBreakMode.WordWrap,
					};
					labeledValue.Effects.Add(new HoverEffect());
					layout.Children.Add(FormFieldFactory.BottomBox);
					layout.Children.Add(FormFieldFactory.NewLabel(label, 13));
					layout.Children.Add(labeledValue);
				}
		}
}
