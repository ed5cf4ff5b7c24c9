/*
 * Shows a selectable list of frequencies taken from the FrequencySelection enum, using each
 * value's description as its label and marking the current choice. A tap closes the popup and
 * passes the chosen description to the IFrequencySelector. Image and margin sizes differ between
 * tablet and phone.
 */
using System;
using System.Collections.Generic;
using RalreLia.Resx;
using RalreLia.SelectionRows;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RalreLia.Pages.Shared
{
	public partial class FrequencySelectionPage : ContentPage
	{
		public FrequencySelectionPage(IFrequencySelector selector, FrequencySelection? selectedFrequency)
		{
			InitializeComponent();

			if (StaticData.IsTablet)
				stackLayout.Margin = DisplayUtils.GetRealBestMultiSizeMargin(StaticData.silHorizonalMarginUsed_for_tablet);

			// Tablets use the multi-size helpers with different base numbers than phones, for
			// example width 5 versus 80 for the back image.
			fsBack.WidthRequest = StaticData.IsTablet ? DisplayUtils.GetRealBestMultiSizeImageWidth(5) : DisplayUtils.GetRealBestImageWidth(80);
			fsBack.HeightRequest = StaticData.IsTablet ? DisplayUtils.GetRealBestMultiSizeImageHeight(16) : DisplayUtils.GetRealBestImageHeight(50);
			imageHeaderIcon.WidthRequest = StaticData.IsTablet ? DisplayUtils.GetRealBestMultiSizeImageWidth(20) : DisplayUtils.GetRealBestImageWidth(100);
			imageHeaderIcon.HeightRequest = StaticData.IsTablet ? DisplayUtils.GetRealBestMultiSizeImageHeight(15) : DisplayUtils.GetRealBestImageHeight(120);

			var options = new List<object>();

			// Only enum values whose GetDescription returns non-null become rows, so values
			// without a description never appear.
			foreach (FrequencySelection item in Enum.GetValues(typeof(FrequencySelection)))
			{
				var attribute = item.GetDescription();
				if (attribute != null)
				{
					options.Add(new FrequencyWrapper
					{
						Name = attribute,
						Selected = selectedFrequency == item
					});
				}
			}

			listView.ItemsSource = options;

			listView.ItemTapped += (sender, e) =>
			{
				var frequencyselect = (FrequencyWrapper)e.Item;
				// The popup is dismissed before the selector is notified.
				QccPopOver.DismissPopup();
				// The selector receives the description string, not the enum value.
				selector.IFrequencySelected_UpdateFrequency(frequencyselect.Name);

			};

			titleString.String = R.String(() => Common.SelectAFrequency);

			// Casts Content to ScrollView, so the page's XAML root must be a ScrollView or this
			// line throws.
			PageBackgroundIcon(this.BackgroundImageSource, ((Xamarin.Forms.ScrollView)Content));

		}

		/// <summary>
		/// Row model for the list: Name holds the enum description and Selected marks the row
		/// matching the frequency passed in.
		/// </summary>
		private class FrequencyWrapper
		{
			public string Name { set; get; }

			public bool Selected { set; get; }
		}
	}
}
