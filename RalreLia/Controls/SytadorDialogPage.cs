/*
 * A popup dialog with a title area, a body area and accept and cancel buttons, which raises
 * Accepted, Canceled and Exited events. The constructors fill the title and body stacks, either
 * from caller layouts or from text. They set the button labels through DefaultLabelButtons or
 * SingleDialogLabelButton, and most then call Init to wire each button to pop the popup and raise
 * its event. BuildPage is a second path: it lays the page out as a framed grid and rewires the
 * buttons through Clicked handlers, so the layout and option setters must be applied before it
 * runs. Accept can also broadcast a MessagingCenter message when that is enabled.
 */
using System;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using RalreLia.Commons;
using Xamarin.CommunityToolkit.Markup;
using Xamarin.Forms;
using static Xamarin.CommunityToolkit.Markup.GridRowsColumns;
using static Xamarin.Forms.Grid;

namespace RalreLia.Controls
{
    public partial class SytadorDialogPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public event SytadorDialogDelegate Accepted;
        public event SytadorDialogDelegate Canceled;
        public event SytadorDialogDelegate Exited;

        /// <summary>
        /// Read by AcceptButtonProcess: the accept message is broadcast after the Accepted event
        /// only when this is true.
        /// </summary>
        private bool useMessagesForEvents = false;
        private bool closeAfterAccept = true;
        /// <summary>
        /// Used as both the message name and the sender on accept from BuildPage's handler; null or
        /// empty sends nothing.
        /// </summary>
        private string dialogAcceptMessageSenderText;

        /// <summary>
        /// The protected virtual raisers let subclasses add work around each event; the
        /// null-conditional call does nothing when no handler is attached.
        /// </summary>
        protected virtual void OnAccepted(SytadorDialogEventArgs e)
        {
            Accepted?.Invoke(this, e);
        }

        protected virtual void OnCanceled(SytadorDialogEventArgs e)
        {
            Canceled?.Invoke(this, e);
        }

        protected virtual void OnExited(SytadorDialogEventArgs e)
        {
            Exited?.Invoke(this, e);
        }

        /// <summary>
        /// The layout setters only store references. They take effect when BuildPage places sTitle,
        /// sBody and sButtonContainer in the grid, so set them before calling it.
        /// </summary>
        public StackLayout TitleStack
        {
            set
            {
                sTitle = value;
            }
        }

        public StackLayout BodyStack
        {
            set
            {
                sBody = value;
            }
        }

        /// <summary>
        /// BuildPage assigns a new vertical StackLayout to sButtonContainer before using it, so a
        /// value set here is replaced when BuildPage runs.
        /// </summary>
        public StackLayout ButtonContainerStack
        {
            set
            {
                sButtonContainer = value;
            }
        }

        public double BorderWidth
        {
            set
            {
                sPageContentBorder.StrokeThickness = value;
            }
        }

        /// <summary>
        /// Writes into sTitle directly, so sTitle must already exist from a constructor or
        /// TitleStack. The value becomes the top padding, with 16 on each side: 20 gives
        /// Thickness(16, 20, 16, 0).
        /// </summary>
        public int TopTitlePadding
        {
            set
            {
                sTitle.Padding = new Thickness(16, value, 16, 0);
            }
        }

        /// <summary>
        /// Both buttons get the same requested width.
        /// </summary>
        public double WidthOfButtons
        {
            set
            {
                btnAccept.WidthRequest = btnCancel.WidthRequest = value;
            }
        }

        public Style AcceptLabelButtonStyle
        {
            set
            {
                btnAccept.Style = value;
            }
        }

        public Color AcceptLabelBackgroundColor
        {
            set
            {
                btnAccept.BackgroundColor = value;
            }
        }

        public bool UseMessagesForEvents
        {
            set
            {
                useMessagesForEvents = value;
            }
        }

        public bool CloseAfterAccept
        {
            set
            {
                closeAfterAccept = value;
            }
        }

        public string DialogAcceptMessageSenderText
        {
            set
            {
                dialogAcceptMessageSenderText = value;
            }
        }

        public SytadorDialogPage()
        {
        }

        /// <summary>
        /// Creates a title stack holding one black Label and passes the title text to TitleBinding;
        /// the body layout is used as given.
        /// </summary>
        public SytadorDialogPage(string sTitleText, StackLayout sBody, string btnAcceptText)
        {
            sTitle = new StackLayout() { VerticalOptions = LayoutOptions.Start, Children = { new Label { TextColor = Color.Black } } };
            this.sBody = sBody;

            TitleBinding(sTitleText);
            DefaultLabelButtons(btnAcceptText);
            Init();
        }

        public SytadorDialogPage(StackLayout sTitle, StackLayout sBody, string btnAcceptText)
        {
            this.sTitle = sTitle;
            this.sBody = sBody;

            DefaultLabelButtons(btnAcceptText);
            Init();
        }

        public SytadorDialogPage(StackLayout sTitle, StackLayout sBody, string btnAcceptText, string btnCancelText)
        {
            this.sTitle = sTitle;
            this.sBody = sBody;

            DefaultLabelButtons(btnAcceptText, btnCancelText);
            Init();

        }

        public SytadorDialogPage(string sTitleText, StackLayout sBody, string btnAcceptText, string btnCancelText)
        {
            sTitle = new StackLayout() { VerticalOptions = LayoutOptions.Start, Children = { new Label { TextColor = Color.Black } } };
            this.sBody = sBody;

            TitleBinding(sTitleText);
            DefaultLabelButtons(btnAcceptText, btnCancelText);
            Init();
        }

        /// <summary>
        /// With a null or empty cancel text only the accept label is set, and the cancel button
        /// keeps its current text. For example, ("T", "B", "", "No") goes to DefaultLabelButtons
        /// and gives Accept and No. The body text is built centered and as markdown.
        /// </summary>
        public SytadorDialogPage(string sTitleText, string sBodyText, string btnAcceptText = "", string btnCancelText = "", bool bAcceptButtonOnly = false)
        {
            sTitle = new StackLayout() { VerticalOptions = LayoutOptions.Start, Children = { BuildTitleText(sTitleText, Color.Black) } };

            sBody = new StackLayout() { VerticalOptions = LayoutOptions.StartAndExpand, Children = { BuildBodyText(sBodyText, Color.Gray, centerText: true, isMarkdownText: true) } };

            if (string.IsNullOrEmpty(btnCancelText))
            {
                SingleDialogLabelButton(btnAcceptText);
            }
            else
            {
                DefaultLabelButtons(btnAcceptText, btnCancelText);
            }

            Init();
        }

        public SytadorDialogPage(string sTitleText, string sBodyText, string btnAcceptText)
        {
            sTitle = new StackLayout() { VerticalOptions = LayoutOptions.Start, Children = { BuildTitleText(sTitleText, Color.Black) } };

            sBody = new StackLayout() { VerticalOptions = LayoutOptions.StartAndExpand, Children = { BuildBodyText(sBodyText, Color.Gray, centerText: true, isMarkdownText: true) } };

            DefaultLabelButtons(btnAcceptText);
            Init();
        }

        /// <summary>
        /// Unlike the other text constructors, this one builds the body with the caller's centering
        /// choice and without the markdown flag.
        /// </summary>
        public SytadorDialogPage(string sTitleText, string sBodyText, string btnAcceptText, bool centerText)
        {
            sTitle = new StackLayout() { VerticalOptions = LayoutOptions.Start, Children = { BuildTitleText(sTitleText, Color.Black) } };

            sBody = new StackLayout() { VerticalOptions = LayoutOptions.StartAndExpand, Children = { BuildBodyText(sBodyText, Color.Gray, centerText) } };

            DefaultLabelButtons(btnAcceptText);
            Init();
        }

        /// <summary>
        /// Takes the button labels from the array. One entry sets the accept label and cancel falls
        /// back to Cancel; two entries set accept and cancel. A null array keeps the current accept
        /// text and uses btnCancelText. Init is not called here, so button actions come only from
        /// BuildPage or the caller.
        /// </summary>
        public SytadorDialogPage(string sTitleText, string sBodyText, string[] actionButtonsText, string btnCancelText = "")
        {
            sTitle = new StackLayout() { VerticalOptions = LayoutOptions.Start, Children = { BuildTitleText(sTitleText, Color.Black) } };
            sBody = new StackLayout() { VerticalOptions = LayoutOptions.Start, Children = { BuildBodyText(sBodyText, Color.Gray, true, true) } };

            if (actionButtonsText == null)
                DefaultLabelButtons(btnAccept.Text, btnCancelText);

            // A null array makes Length null, and like any length other than 1 or 2 it matches no
            // case, so the labels stay as they are.
            switch (actionButtonsText?.Length)
            {
                case 1:
                    DefaultLabelButtons(actionButtonsText[0]);
                    break;
                case 2:
                    DefaultLabelButtons(actionButtonsText[0], actionButtonsText[1]);
                    break;
            }
        }

        private void Init()
        {
            // Color.FromRgba takes components from 0 to 1, so the backdrop behind the dialog is
            // white at 10% opacity.
            BackgroundColor = Color.FromRgba(1, 1, 1, 0.1);
            // Accept pops the popup without animation first and only then raises Accepted with
            // DialogResult true, so handlers run after the dialog is gone.
            btnAccept.Command = new Command(async () => {
                await Task.Delay(1);
                await Navigation.PopPopupAsync(false);
 
                OnAccepted(new SytadorDialogEventArgs() { DialogResult = true, Source = this });
            });

            // Cancel mirrors accept, raising Canceled with DialogResult false.
            btnCancel.Command = new Command(async () =>
            {
                await Navigation.PopPopupAsync(false);

                OnCanceled(new SytadorDialogEventArgs() { DialogResult = false, Source = this });
            });
        }

        /// <summary>
        /// Null or empty texts fall back to Accept and Cancel; for example ("OK", null) gives OK
        /// and Cancel.
        /// </summary>
        public void DefaultLabelButtons(string sAcceptText = "", string sCancelText = "")
        {
            btnAccept.Text = (!string.IsNullOrEmpty(sAcceptText)) ? sAcceptText : "Accept";
            btnCancel.Text = (!string.IsNullOrEmpty(sCancelText)) ? sCancelText : "Cancel";
        }

        /// <summary>
        /// Leaves the accept label unchanged when the text is empty and never touches the cancel
        /// button.
        /// </summary>
        public void SingleDialogLabelButton(string sAcceptText = "")
        {
            if (!string.IsNullOrEmpty(sAcceptText))
                btnAccept.Text = sAcceptText;
        }

        /// <summary>
        /// Exited is raised whenever the page disappears, whichever button closed it, and no
        /// DialogResult is set on its arguments.
        /// </summary>
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            OnExited(new SytadorDialogEventArgs() { Source = this });
        }

        public void BuildPage()
        {
            // The direct casts throw if an application resource is not a Style.
            btnAccept.Style = (Style)Application.Current.Resources["BlueTextLarge"];
            btnCancel.Style = (Style)Application.Current.Resources["BlueTextStyle"];
            btnCancel.Margin = new Thickness(0, 15, 0, 0);
            sButtonContainer = new StackLayout { Orientation = StackOrientation.Vertical, HorizontalOptions = LayoutOptions.Fill };
            // Clearing the commands set by Init keeps a button from running both its command and
            // the Clicked handler added below, so one click closes the popup once.
            btnAccept.Command = null;
            btnCancel.Command = null;
            
            // The sender text is read at click time, so DialogAcceptMessageSenderText may still be
            // set after BuildPage.
            btnAccept.Clicked += (a,e) =>
            {
                AcceptButtonProcess(dialogAcceptMessageSenderText);
            };

            btnCancel.Clicked += async (a,e) =>
            {
                await Navigation.PopPopupAsync(false);

                OnCanceled(new SytadorDialogEventArgs() { DialogResult = false, Source = this });
            };

            (this.Content) = new StackLayout()
            {
                HorizontalOptions = LayoutOptions.Center,
                VerticalOptions = LayoutOptions.Center,
                Padding = new Thickness(25, 92),
                Children =
                {
                    new Frame()
                    {
                        // Inside the frame a four-row grid holds, from the top, a 24-unit row for
                        // the close button, then the title, then the body with 8 units of vertical
                        // margin, then the button container. The last three rows are sized to
                        // their content, and a missing title, body or container is replaced by an
                        // empty StackLayout.
                        HasShadow = true,
                        CornerRadius = 15,
                        BackgroundColor = Color.White,
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        Margin = new Thickness(0), 
                        Padding = 16,
                        Content = new Grid
                        {
                            VerticalOptions = LayoutOptions.Start,
                            RowSpacing = 0,
                            RowDefinitions = Rows.Define(
                                24,
                                Auto,
                                Auto,
                                Auto),
                            Children = {
                                new StackLayout()
                                    {
                                        VerticalOptions = LayoutOptions.Start,
                                        HorizontalOptions = LayoutOptions.Fill,
                                        HeightRequest = 36,
                                        Children =
                                        {
                                            new Button
                                            {
                                                // Looks the style up in this page's own Resources,
                                                // not the application's; the as-cast leaves the
                                                // style null when the entry is not a Style.
                                                Style = (Resources["IconCloseButton"]) as Style,
                                                HeightRequest = 24,
                                                WidthRequest = 24,
                                                HorizontalOptions = LayoutOptions.End,

                                            }.Top().End().Invoke(btnCloseDialog =>
                                            {
                                                // The close icon acts like Cancel: it pops the
                                                // popup, then raises Canceled with DialogResult
                                                // false.
                                                btnCloseDialog.Clicked += async(a,e) =>
                                                {
                                                    await Navigation.PopPopupAsync(false);

                                                    OnCanceled(new SytadorDialogEventArgs() { DialogResult = false, Source = this });
                                                };

                                                // A fixed automation id lets UI tests find the close
                                                // button.
                                                btnCloseDialog.AutomationId = AppConstant.BtnApplicationClose;
                                            }),
                                        },

                                    }.Row(0).Top().Center(),
                                (sTitle??new StackLayout()).Row(1).Top().Start(),
                                (sBody??new StackLayout()).Margin(new Thickness(0,8)).Row(2).Fill().Start(),
                                (sButtonContainer??new StackLayout()).Invoke(container =>
                                {
                                        // Accept is added before cancel, so it sits above cancel
                                        // in the vertical container, and cancel's 15-unit top
                                        // margin spaces the two.
                                        container.Children.Add(btnAccept);
                                        container.Children.Add(btnCancel);
                                }).Row(3).Bottom().Fill()
                            }
                        }
                    }.Fill().Start()
                }
            };
        }

        /// <summary>
        /// Runs on the main thread: it pops the popup and raises Accepted, and only after that
        /// sends a MessagingCenter message, and only if UseMessagesForEvents is true and the text
        /// is not empty.
        /// </summary>
        private void AcceptButtonProcess(string sMessageText)
        {
            Device.BeginInvokeOnMainThread(async () => {
                await Navigation.PopPopupAsync(false);
                
                OnAccepted(new SytadorDialogEventArgs() { DialogResult = true, Source = this });

                if (!useMessagesForEvents)
                    return;

                if (!string.IsNullOrEmpty(sMessageText))
                {
                    // The same string serves as both sender and message name, so subscribers must
                    // use sender type string and that exact name.
                    MessagingCenter.Send<string>(sMessageText, sMessageText);
                }
            });
        }

        /// <summary>
        /// Closes the popup on the main thread without raising Accepted or Canceled.
        /// </summary>
        public void CloseUp()
        {
            Device.BeginInvokeOnMainThread(async () =>
            {
                await Navigation.PopPopupAsync(false);
            });
        }
    }
}
