// The platform renderers' part over the Forms stand-in: a tap on a header expands or collapses, with the cancellable events.
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Syncfusion.XForms.Accordion;
using Syncfusion.XForms.Expander;
using Xamarin.Forms;

namespace Syncfusion.XForms
{
    internal static class RendererHelpers
    {
        static readonly ConditionalWeakTable<View, TapGestureRecognizer> taps = new ConditionalWeakTable<View, TapGestureRecognizer>();

        /// <summary>Makes a tap on the header run <paramref name="tapped"/> (once per header).</summary>
        internal static void HookHeader(View header, Action tapped)
        {
            if (header == null || taps.TryGetValue(header, out _)) return;
            var tap = new TapGestureRecognizer { Command = new Command(tapped) };
            taps.Add(header, tap);
            header.GestureRecognizers.Add(tap);
        }

        internal static object CreateRendererWithDefaultValue(this SfExpander expander) => ExpanderRenderer.For(expander);
        internal static object CreateRendererWithDefaultValue(this SfAccordion accordion) => AccordionRenderer.For(accordion);
        internal static void Invalidate(this Layout layout) => layout.ForceLayout();
    }
}

namespace Syncfusion.XForms.Expander
{
    /// <summary>The expander's native side: follows its header and toggles it on a tap.</summary>
    internal sealed class ExpanderRenderer
    {
        static readonly ConditionalWeakTable<SfExpander, ExpanderRenderer> renderers = new ConditionalWeakTable<SfExpander, ExpanderRenderer>();
        readonly SfExpander expander;

        ExpanderRenderer(SfExpander expander)
        {
            this.expander = expander;
            expander.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(SfExpander.Header)) Hook();
                else if (e.PropertyName == nameof(SfExpander.Content) && expander.Content != null) expander.Content.IsVisible = expander.IsExpanded;
            };
        }

        internal static ExpanderRenderer For(SfExpander expander) => renderers.GetValue(expander, e => new ExpanderRenderer(e));

        internal void Hook() => RendererHelpers.HookHeader(expander.Header, Toggle);

        internal void Toggle()
        {
            var expand = !expander.IsExpanded;
            if (expand ? expander.RaiseExpandingEvent() : expander.RaiseCollapsingEvent()) return;
            expander.IsExpanded = expand;
            if (expand) expander.RaiseExpandedEvent();
            else expander.RaiseCollapsedEvent();
        }
    }

    internal static class SfExpanderRenderer
    {
        internal static object SetTheme(SfExpander expander, object renderer)
        {
            ((ExpanderRenderer)renderer).Hook();
            if (expander.Content != null) expander.Content.IsVisible = expander.IsExpanded;
            return renderer;
        }
    }
}

namespace Syncfusion.XForms.Accordion
{
    /// <summary>The accordion's native side: holds the items as children and expands them as ExpandMode says.</summary>
    internal sealed class AccordionRenderer
    {
        static readonly ConditionalWeakTable<SfAccordion, AccordionRenderer> renderers = new ConditionalWeakTable<SfAccordion, AccordionRenderer>();
        readonly SfAccordion accordion;
        bool syncing;

        AccordionRenderer(SfAccordion accordion)
        {
            this.accordion = accordion;
            accordion.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName != nameof(SfAccordion.Items) || accordion.Items == null) return;
                accordion.Items.CollectionChanged += (o, a) => Sync();
                Sync();
            };
        }

        internal static AccordionRenderer For(SfAccordion accordion) => renderers.GetValue(accordion, a => new AccordionRenderer(a));

        internal void Sync()
        {
            if (syncing) return;
            syncing = true;
            try
            {
                var items = accordion.Items?.ToList() ?? new System.Collections.Generic.List<AccordionItem>();
                foreach (var old in accordion.Children.OfType<AccordionItem>().Except(items).ToList()) accordion.Children.Remove(old);
                foreach (var item in items)
                {
                    if (!accordion.Children.Contains(item)) accordion.Children.Add(item);
                    if (item.Content != null) item.Content.IsVisible = item.IsExpanded;
                    RendererHelpers.HookHeader(item.Header, () => Toggle(item));
                }
            }
            finally { syncing = false; }
        }

        internal void Toggle(AccordionItem item)
        {
            var items = accordion.Items;
            var index = items.IndexOf(item);
            var mode = (ExpandMode)accordion.GetValue(SfAccordion.ExpandModeProperty);
            if (item.IsExpanded)
            {
                if (mode == ExpandMode.Single || (mode == ExpandMode.Multiple && items.Count(i => i.IsExpanded) == 1)) return;
                if (accordion.RaiseCollapsingEvent(index)) return;
                item.IsExpanded = false;
                accordion.RaiseCollapsedEvent(index);
                return;
            }
            if (accordion.RaiseExpandingEvent(index)) return;
            if (mode == ExpandMode.Single || mode == ExpandMode.SingleOrNone)
                foreach (var other in items.Where(i => i != item && i.IsExpanded).ToList())
                {
                    other.IsExpanded = false;
                    accordion.RaiseCollapsedEvent(items.IndexOf(other));
                }
            item.IsExpanded = true;
            accordion.RaiseExpandedEvent(index);
        }
    }

    internal static class SfAccordionRenderer
    {
        internal static object SetTheme(SfAccordion accordion, object renderer)
        {
            ((AccordionRenderer)renderer).Sync();
            return renderer;
        }
    }
}
