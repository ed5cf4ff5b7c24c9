using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Syncfusion.XForms.Accordion;
using Syncfusion.XForms.Expander;
using Xamarin.Forms;
using Xunit;

namespace Tests.Expander
{
    public class ExpanderTests
    {
        static void Tap(View header) => header.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(header);

        [Fact]
        public void HeaderTapExpandsAndCollapsesWithEvents()
        {
            var header = new Label { Text = "Details" };
            var content = new Label { Text = "Body" };
            var expander = new SfExpander { Header = header, Content = content };
            var events = new List<string>();
            expander.Expanding += (s, e) => events.Add("Expanding");
            expander.Expanded += (s, e) => events.Add("Expanded");
            expander.Collapsing += (s, e) => events.Add("Collapsing");
            expander.Collapsed += (s, e) => events.Add("Collapsed");
            Assert.False(content.IsVisible);

            Tap(header);
            Assert.True(expander.IsExpanded);
            Assert.True(content.IsVisible);
            Tap(header);
            Assert.False(expander.IsExpanded);
            Assert.False(content.IsVisible);
            Assert.Equal(new[] { "Expanding", "Expanded", "Collapsing", "Collapsed" }, events);
        }

        [Fact]
        public void CancelledExpandingKeepsItCollapsed()
        {
            var header = new Label { Text = "Details" };
            var expander = new SfExpander { Header = header, Content = new Label() };
            var expanded = false;
            expander.Expanding += (s, e) => e.Cancel = true;
            expander.Expanded += (s, e) => expanded = true;

            Tap(header);
            Assert.False(expander.IsExpanded);
            Assert.False(expander.Content.IsVisible);
            Assert.False(expanded);
        }

        [Fact]
        public void ExpandingAndCollapsingEnterTheirVisualStates()
        {
            var expander = new SfExpander { Header = new Label(), Content = new Label() };
            var item = Item("A");
            new SfAccordion { ExpandMode = ExpandMode.MultipleOrNone, Items = new ObservableCollection<AccordionItem> { item } };
            foreach (var (element, header) in new (VisualElement, View)[] { (expander, expander.Header), (item, item.Header) })
            {
                VisualStateManager.SetVisualStateGroups(element, new VisualStateGroupList { new VisualStateGroup { States = {
                    new VisualState { Name = "Expanded", Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Green } } },
                    new VisualState { Name = "Collapsed", Setters = { new Setter { Property = VisualElement.BackgroundColorProperty, Value = Color.Gray } } } } } });
                Tap(header);
                Assert.Equal(Color.Green, element.BackgroundColor);
                Tap(header);
                Assert.Equal(Color.Gray, element.BackgroundColor);
            }
        }

        static AccordionItem Item(string title) => new AccordionItem { Header = new Label { Text = title }, Content = new Label { Text = title + " body" } };

        [Fact]
        public void SingleModeAccordionKeepsOneItemOpen()
        {
            var items = new ObservableCollection<AccordionItem> { Item("A"), Item("B"), Item("C") };
            var accordion = new SfAccordion { ExpandMode = ExpandMode.Single, Items = items };
            var collapsed = new List<int>();
            accordion.Collapsed += (s, e) => collapsed.Add(e.Index);

            Tap(items[0].Header);
            Tap(items[2].Header);
            Assert.Equal(new[] { false, false, true }, items.Select(i => i.IsExpanded));
            Assert.Equal(new[] { 0 }, collapsed);
            Tap(items[2].Header);
            Assert.True(items[2].IsExpanded);
            Assert.True(items[2].Content.IsVisible);
        }

        [Fact]
        public void MultipleOrNoneAccordionOpensAndClosesEachItem()
        {
            var items = new ObservableCollection<AccordionItem> { Item("A"), Item("B") };
            var accordion = new SfAccordion { ExpandMode = ExpandMode.MultipleOrNone, Items = items };

            Tap(items[0].Header);
            Tap(items[1].Header);
            Assert.True(items.All(i => i.IsExpanded));
            Tap(items[0].Header);
            Assert.Equal(new[] { false, true }, items.Select(i => i.IsExpanded));
        }
    }
}
