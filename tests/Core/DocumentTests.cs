using System;
using Bank.Online.Documents;
using Bank.Online.Documents.Commands;
using Bank.Online.Documents.Gestures;
using Bank.Online.Documents.Layouts;
using Bank.Online.Documents.Pages;
using Bank.Online.Documents.Styles;
using Bank.Online.Documents.Views;
using Xunit;
using XF = Xamarin.Forms;

namespace Tests.Core
{
	public class DocumentTests
	{
		static DocumentContext Context() => new DocumentContext
		{
			Resources = new ResourceCatalogDictionary { ["home"] = new ResourceCatalog { ["welcome"] = "Welcome back", ["help"] = "https://help.example/" } },
			Styles = new StyleSheetDictionary { ["title"] = new StyleSheet { Text = new TextStyles { Bold = true, Size = "Large" }, Margin = new EdgeOffset { Default = 8 } } }
		};

		[Fact]
		public void ContentPageDocumentBuildsItsViewTreeFromItsSections()
		{
			var document = new ContentPage
			{
				Title = new FormattedString { Text = "Home" },
				Content = new StackLayout
				{
					Spacing = 4,
					Children = new ViewCollection
					{
						new Label { Id = "greeting", Style = new StyleSheet { Import = "title" }, Text = new FormattedString { ResourceCatalog = "home", ResourceName = "welcome", Text = "Hello" } },
						new Label { Text = new FormattedString { Spans = new TextSpanCollection { new TextSpan("Balance: "), new TextSpan { Text = "$120.50", Bold = true } } } },
						new Image { Source = new ResourceReference { DefaultValue = "logo.png" }, Aspect = ImageAspect.AspectFill },
						new Label { Bindings = new DataBindingCollection { new DataBinding { Target = "Text", Path = "Nickname", Format = "Account: {0}" } } },
					}
				}
			};

			var page = (XF.ContentPage)document.Build(Context());
			page.BindingContext = new { Nickname = "Checking" };

			Assert.Equal("Home", page.Title);
			var stack = Assert.IsType<XF.StackLayout>(page.Content);
			Assert.Equal(4d, stack.Spacing);
			Assert.Equal(4, stack.Children.Count);
			var greeting = Assert.IsType<XF.Label>(stack.Children[0]);
			Assert.Equal(("greeting", "Welcome back", XF.FontAttributes.Bold, 22d, new XF.Thickness(8)), (greeting.AutomationId, greeting.Text, greeting.FontAttributes, greeting.FontSize, greeting.Margin));
			var balance = Assert.IsType<XF.Label>(stack.Children[1]);
			Assert.Equal("Balance: $120.50", balance.DisplayText);
			Assert.Equal(XF.FontAttributes.Bold, balance.FormattedText.Spans[1].FontAttributes);
			var image = Assert.IsType<XF.Image>(stack.Children[2]);
			Assert.Equal(("logo.png", XF.Aspect.AspectFill), (((XF.FileImageSource)image.Source).File, image.Aspect));
			Assert.Equal("Account: Checking", ((XF.Label)stack.Children[3]).Text);
		}

		[Fact]
		public void OwnStyleSheetOverridesTheImportedOneAndTheStringStyleOverridesBoth()
		{
			var label = new Label
			{
				Style = new StyleSheet { Import = "title", Margin = new EdgeOffset { Default = 4, Left = 2 }, Text = new TextStyles { Size = "30" } },
				Text = new FormattedString { Text = "Due", Italic = true, TextColor = new Color { Name = "Red" } }
			};

			var built = (XF.Label)label.Build(Context());

			Assert.Equal(new XF.Thickness(2, 4, 4, 4), built.Margin);
			Assert.Equal((30d, XF.FontAttributes.Italic, XF.Color.Red), (built.FontSize, built.FontAttributes, built.TextColor));
		}

		[Fact]
		public void TapGesturesOpenTheWebAddressOrAskTheAppForTheDocument()
		{
			var context = Context();
			GestureBase requested = null;
			context.DocumentRequested += (s, g) => requested = g;
			var web = new TapGesture { Command = new WebCommand { Url = new ResourceReference { ResourceCatalog = "home", ResourceName = "help" } } };
			var next = new TapGesture { Command = new DocumentCommand { Uri = new ResourceReference { DefaultValue = "rest/documents/rates" } }, Scope = NavigationScope.Modal };
			var stack = (XF.StackLayout)new StackLayout { Children = new ViewCollection { new BoxView { Gestures = new GestureCollection { web } }, new BoxView { Gestures = new GestureCollection { next } } } }.Build(context);

			((XF.TapGestureRecognizer)stack.Children[0].GestureRecognizers[0]).SendTapped(stack.Children[0]);
			((XF.TapGestureRecognizer)stack.Children[1].GestureRecognizers[0]).SendTapped(stack.Children[1]);

			Assert.Contains(new Uri("https://help.example/"), XF.Device.OpenedUris);
			Assert.Same(next, requested);
		}
	}
}
