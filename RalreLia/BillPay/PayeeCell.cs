/*
 * Builds a list cell that shows a payee badge image beside two labels, one for the payee name and
 * one for the account signature, both bound to the cell's binding context. The layout sits inside
 * a FrameCell, and a tap on the cell is passed on to that frame's tap handler after the base
 * handling runs.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;

namespace RalreLia.BillPay
{
	public class PayeeCell : ViewCell
    {
		public PayeeCell()
		{
			var paymentImage = new Image
			{
				Source = new FileImageSource { File = "Payee_Badge_6_2.png" },
				Aspect = Aspect.Fill,
				HorizontalOptions = LayoutOptions.Center,
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 60,
				HeightRequest = 60
			};

			var payeeNameText = new Label(this, App.Instance.OptimaHeaderMediumDataText);
            payeeNameText.SetBinding(Label.TextProperty, Model.PayeeNameLabel.NameProperty);
            payeeNameText.VerticalOptions = LayoutOptions.Center;

			var paymentInfoText = new Label(this, App.Instance.OptimaMediumDataBlackText);
			paymentInfoText.SetBinding(Label.TextProperty, Model.PayeeResponseBody.AccountSignatureProperty);
			paymentInfoText.VerticalOptions = LayoutOptions.Center;

			// Clipping keeps the fixed 60 by 60 image and the labels inside the frame's bounds.
			var cell = new FrameCell();
			cell.IsClippedToBounds = true;

			// The row has two vertical columns, the badge and then the two stacked labels, each
			// with a 5-unit margin above and below.
			cell.Content = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Padding = 10,
				Children =
				{
                StackLayoutDescriptor.Vertical(children: new List<View>
					{
						paymentImage
					}, margin: new Thickness(0, 5, 0, 5)),
                    StackLayoutDescriptor.Vertical(children: new List<View>
					{
						payeeNameText,
						paymentInfoText
					}, margin: new Thickness(0, 5, 0, 5))
}
			};
			
			View = cell;
		}

		/// <summary>
		/// The cast requires View to remain the FrameCell set in the constructor, and assigning any
		/// other view type would make it throw InvalidCastException.
		/// </summary>
		protected override void OnTapped()
		{
			base.OnTapped();
            ((FrameCell)View).Frame_Tapped(this, EventArgs.Empty);
		}
	}
}
