using System;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.ComponentModel;
using Syncfusion.XForms.Themes;
using Syncfusion.XForms.Expander;
using AForms = Xamarin.Forms;
using AVisualState = Xamarin.Forms.VisualStateManager.CommonStates;

namespace Syncfusion.XForms.Accordion
{
    /// <summary>
    /// AccordionItem class defines a single item instance in Accordion
    /// </summary>
    [Preserve(AllMembers = true)]
    [ContentProperty("Content"),
    DesignTimeVisible(true)]
    public class AccordionItem : View, IDisposable, IThemeElement
    {
        /// <summary>
        /// Identifies the <see cref="Header" /> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(AccordionItem), null, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="Content" /> bindable property.
        /// </summary>
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(AccordionItem), default(View), propertyChanged: OnContentPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="IsExpanded" /> bindable property.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(AccordionItem), false, propertyChanged: OnIsExpandedPropertyChanged);

        /// <summary>
        /// Gets or sets a <see cref="HeaderBackgroundColorProperty"/> for the header background color of the <see cref="AccordionItem"/>.
        /// </summary>
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(AccordionItem), Color.Transparent, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="IconColor" /> bindable property.
        /// </summary>
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(AccordionItem), default(Color), propertyChanged: null);
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="AccordionItem" /> class.
        /// </summary>
        public AccordionItem()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the header to be displayed in the <see cref="AccordionItem" />.
        /// </summary>
        /// <value>The header.</value>
        public View Header
        {
            get
            {
                return (View)GetValue(HeaderProperty);
            }

            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Gets or sets the content to be displayed in the <see cref="AccordionItem" />.
        /// </summary>
        /// <value>The content.</value>
        public View Content
        {
            get
            {
                return (View)GetValue(ContentProperty);
            }

            set { SetValue(ContentProperty, value); }
        }

        /// <summary>
        /// Gets or sets if the <see cref="AccordionItem" /> display as expanded.
        /// </summary>
        /// <value>Display the <see cref="AccordionItem" /> expanded or collapsed.</value>
        public bool IsExpanded
        {
            get { return (bool)GetValue(IsExpandedProperty); }
            set { SetValue(IsExpandedProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value to change the SfExpander header background color.
        /// </summary>
        public Color HeaderBackgroundColor
        {
            get { return (Color)GetValue(HeaderBackgroundColorProperty); }
            set { SetValue(HeaderBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value to change the SfExpander header expander view color.
        /// </summary>
        /// <value>Change the color of the header expander view.</value>
        public Color IconColor
        {
            get { return (Color)GetValue(IconColorProperty); }
            set { SetValue(IconColorProperty, value); }
        }
        #endregion

        #region Private Methods

        private static void OnIsExpandedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var accordionItem = bindable as AccordionItem;
            if (accordionItem != null)
            {
                UpdateVisualState(accordionItem);
                if (accordionItem.Content != null)
                    accordionItem.Content.IsVisible = accordionItem.IsExpanded;
            }
        }

        private static void OnContentPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as AccordionItem).Content != null)
            {
                (bindable as AccordionItem).Content.BindingContext = (bindable as AccordionItem).BindingContext;
                (bindable as AccordionItem).Content.Parent = (bindable as AccordionItem);
            }
        }

        private static void UpdateVisualState(AccordionItem accordionItem)
        {
            accordionItem.ChangeVisualState();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Raised while the <see cref="AccordionItem" /> is disposed.
        /// </summary>
        /// <param name="isDisposing">Indicates whether the <see cref="AccordionItem" /> is disposed.</param>
        protected virtual void Dispose(bool isDisposing)
        {
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Disposes the current instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }
        #endregion

        /// <summary>
        /// Raises while the <see cref="AccordionItem" /> binding context changed.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            if (this.Header != null)
            {
                this.Header.BindingContext = this.BindingContext;
                (this.Header as AForms.VisualElement)?.PropagateVisualPropertyValues(this.Visual);
            }

            if (this.Content != null)
            {
                this.Content.BindingContext = this.BindingContext;
                (this.Content as AForms.VisualElement)?.PropagateVisualPropertyValues(this.Visual);
            }

            base.OnBindingContextChanged();
        }

        /// <summary>
        /// Allows to change the visual state of the element when the specific action performed in the <see cref="AccordionItem"/>.
        /// </summary>
        protected override void ChangeVisualState()
        {
            base.ChangeVisualState();
            VisualStateManager.GoToState(this, this.IsExpanded ? "Expanded" : "Collapsed");
        }

        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
        }

        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
        }
    }
}
