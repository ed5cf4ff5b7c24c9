using Xamarin.Forms;
using RalreLia.SharedUIComponents.Controls;
using System;
using RalreLia.Services;

namespace RalreLia.SelectionRows
{
    /// <summary>
    /// Implemented by the row's owner. Both callbacks receive the row as sender, not the inner
    /// Entry.
    /// </summary>
    public interface ITextSelector
    {
        /// <summary>
        /// defines behavior when completed or return is pressed
        /// </summary>
        void OnCompleted(object sender);

        /// <summary>
        /// define behavior for the length of the text entered
        /// </summary>
        void OnTextChanged(object sender, string text);
    }

    public partial class MemoInputCell : StackLayout
    {
       

        /// <summary>
        /// Creates a new memo input row. Also controls entry and exit animations to give the row up and down motion.
        /// 
        /// </summary>
        /// <param name="labelText">label text located on the left of the row</param>
        /// <param name="selector">who is responsible for controlling the input of the memo. generally this is the view model</param>
        public MemoInputCell (string labelText, ITextSelector selector, string automationId = null, double memoHeight = 20)
		{
            AutomationId = automationId;
			_selector = selector;

			// memoHeight defaults to 20 and can be raised for taller memo rows.
			HeightRequest = memoHeight;
            
            _account.Text = labelText;

            //  setup memo control to accept masks, currencyFormats and inquiry mask applied to row. 
			_memo = new Entry
			{
				MaxLength = 60,
				HorizontalOptions = LayoutOptions.StartAndExpand,
                AutomationId = "sendMoneyMemoInputField",
                Placeholder="MEMO",
				PlaceholderColor = (Color)(App.Current.Resources["BrandingContentLabelColor"]),
                Keyboard = Keyboard.Create(KeyboardFlags.All)
			};
            // On Android the keyboard is rebuilt with only Spellcheck, replacing the
            // KeyboardFlags.All setting above.
            if (Device.RuntimePlatform == Device.Android)
                _memo.Keyboard = Keyboard.Create(KeyboardFlags.Spellcheck);

			Children.Add(_memo);

            //  add bottom border for visual separation between rows.
            AddBottomBar();

			//add text changed for when the entry box is tapped
			_memo.TextChanged += Memo_TextChanged;

			//add Complete for when the entry box is tapped
			_memo.Completed += Memo_Completed;

			//add navigate for when the entry box is tapped
			_entryNavigate = new NavigateTap(this);
			// Tapping anywhere on the row focuses the memo entry.
			_entryNavigate.Tapped += (sender, e) => _memo.Focus();
		}

		#region private

        /// <summary>
        /// Passes the entry's current Text rather than the event args, so the selector always gets
        /// the full current value, including after programmatic changes.
        /// </summary>
        void Memo_TextChanged(object sender, TextChangedEventArgs e) => _selector.OnTextChanged(this, _memo.Text);
        void Memo_Completed(object sender, EventArgs e) => _selector.OnCompleted(this);
        #endregion
    }
}
