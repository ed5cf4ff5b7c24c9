using System;
using Xamarin.Forms;
using RalreLia.SharedUIComponents.Controls;

namespace RalreLia.SelectionRows
{
    /// <summary>
    /// A plain tappable row. It has no error state and only raises Selected.
    /// </summary>
    public class LabelSelectionCell : StackLayout
    {
        /// <summary>
        /// Occurs when date is selected
        /// </summary>
        public event EventHandler Selected;

        string _label;
        /// <summary>
        /// The style is looked up when the field initializes, so "LabelTextSecondary" must be in
        /// the app resources before any instance is created.
        /// </summary>
        private Xamarin.Forms.Label _account = new Xamarin.Forms.Label
        {
			LineBreakMode = LineBreakMode.WordWrap,
            HorizontalOptions = LayoutOptions.StartAndExpand,
			VerticalOptions = LayoutOptions.CenterAndExpand,
			Style = (Style)App.Current.Resources["LabelTextSecondary"]
		};
		private Image _radioButton = new Image
        {
            VerticalOptions = LayoutOptions.Center,
			HorizontalOptions = LayoutOptions.End,
            Source = "ico_RadioButton",
            Margin = new Thickness(0,0,10,0),
            FlowDirection = FlowDirection.LeftToRight
		};


		/// <summary>
		/// Creates a new label selector row. Also controls entry and exit animations to give the row up and down motion.
		/// 
		/// </summary>
		/// <param name="labelText">label text located on the left of the row</param>
		public LabelSelectionCell(string labelText, bool radioOption, string automationId = null)
        {
            AutomationId = automationId;
            _label = labelText;
            _account.Text = _label;
            var navigateLabel = new NavigateTap(this);
            navigateLabel.Tapped += (sender, e) =>
            {
                // Raised with the row as sender. With no subscribers, nothing happens.
                Selected?.Invoke(this, e);
            };

            HeightRequest = 55;
            //radio option to the left of the label being displayed.
            if (radioOption)
            {
                // The padding and the radio image apply only in radio mode. The image is added
                // before _account, so it comes first in the stack.
                Padding = new Thickness(10, 0, 0, 0);
                Children.Add(_radioButton);
            }

            Children.Add(_account);
        }

    }
}
