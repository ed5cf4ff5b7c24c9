using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using System.ComponentModel;
using System.Collections.ObjectModel;
using Syncfusion.XForms.Themes;
using Syncfusion.XForms.Expander;
using AForms = Xamarin.Forms;

namespace Syncfusion.XForms.Accordion
{
    /// <summary>
    /// SfAccordion defines the dynamic grouping view to properly display, organize or sort the content.
    /// This class allows you to get or set list of <see cref="AccordionItem"/> .
    /// </summary>
    [Preserve(AllMembers = true)]
    [DesignTimeVisible(true)]
    public class SfAccordion : Layout<View>, IDisposable, IParentThemeElement, IThemeElement
    {
        /// <summary>
        /// Identifies the <see cref="Items" /> bindable property.
        /// </summary>
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof(Items), typeof(ObservableCollection<AccordionItem>), typeof(SfAccordion), null, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="ItemSpacing" /> bindable property.
        /// </summary>
        public static readonly BindableProperty ItemSpacingProperty = BindableProperty.Create(nameof(ItemSpacing), typeof(double), typeof(SfAccordion), 0d, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="ExpandMode" /> bindable property.
        /// </summary>
        public static readonly BindableProperty ExpandModeProperty = BindableProperty.Create(nameof(ExpandMode), typeof(ExpandMode), typeof(SfAccordion), ExpandMode.Single, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="AnimationDuration" /> bindable property.
        /// </summary>
        public static readonly BindableProperty AnimationDurationProperty = BindableProperty.Create(nameof(AnimationDuration), typeof(double), typeof(SfAccordion), 400d, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="AnimationEasing" /> bindable property.
        /// </summary>
        public static readonly BindableProperty AnimationEasingProperty = BindableProperty.Create(nameof(AnimationEasing), typeof(AnimationEasing), typeof(SfAccordion), AnimationEasing.Linear, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="AutoScrollPosition" /> bindable property.
        /// </summary>
        public static readonly BindableProperty AutoScrollPositionProperty = BindableProperty.Create(nameof(AutoScrollPosition), typeof(AutoScrollPosition), typeof(SfAccordion), AutoScrollPosition.None, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="ExpandDirection"/> bindable property.
        /// </summary>
        public static readonly BindableProperty ExpandDirectionProperty = BindableProperty.Create(nameof(ExpandDirection), typeof(ExpandDirection), typeof(SfAccordion), ExpandDirection.Down);

        /// <summary>
        /// Identifies the <see cref="HeaderIconPosition" /> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderIconPositionProperty = BindableProperty.Create(nameof(HeaderIconPosition), typeof(IconPosition), typeof(SfAccordion), IconPosition.End, propertyChanged: null);

        /// <summary>
		/// Identifies the <see cref="DynamicSizeModeProperty"/> bindable property.
		/// </summary>
		public static readonly BindableProperty DynamicSizeModeProperty = BindableProperty.Create(nameof(DynamicSizeMode), typeof(DynamicSizeMode), typeof(SfAccordion), DynamicSizeMode.Header | DynamicSizeMode.Content, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="ActualVisualProperty"/> bindable property.
        /// </summary>
        private static readonly BindableProperty ActualVisualProperty = BindableProperty.Create(
            nameof(ActualVisual),
            typeof(IVisual),
            typeof(SfAccordion),
            AForms.VisualElement.VisualProperty.DefaultValue,
            propertyChanged: (s, o, n) =>
            {
            });

        #region Events

        EventHandler<ExpandingAndCollapsingEventArgs> expandingEventHandler;
        EventHandler<ExpandedAndCollapsedEventArgs> expandedEventHandler;
        EventHandler<ExpandingAndCollapsingEventArgs> collapsingEventHandler;
        EventHandler<ExpandedAndCollapsedEventArgs> collapsedEventHandler;
        #endregion
        #region Private Variables
        private object nativeObject;
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="SfAccordion"/> class.
        /// </summary>
        public SfAccordion()
        {
            NativeObject = SfAccordionRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
        }

        #endregion

        #region Events

        /// <summary>
        /// Occurs before expanding the <see cref="SfAccordion" />.
        /// </summary>
        public event EventHandler<ExpandingAndCollapsingEventArgs> Expanding
        {
            add { this.expandingEventHandler += value; }
            remove { this.expandingEventHandler -= value; }
        }

        /// <summary>
        /// Occurs after the <see cref="SfAccordion" /> is expanded.
        /// </summary>
        public event EventHandler<ExpandedAndCollapsedEventArgs> Expanded
        {
            add { this.expandedEventHandler += value; }
            remove { this.expandedEventHandler -= value; }
        }

        /// <summary>
        /// Occurs before collapsing the <see cref="SfAccordion" />.
        /// </summary>
        public event EventHandler<ExpandingAndCollapsingEventArgs> Collapsing
        {
            add { this.collapsingEventHandler += value; }
            remove { this.collapsingEventHandler -= value; }
        }

        /// <summary>
        /// Occurs after the <see cref="SfAccordion" /> is collapsed.
        /// </summary>
        public event EventHandler<ExpandedAndCollapsedEventArgs> Collapsed
        {
            add { this.collapsedEventHandler += value; }
            remove { this.collapsedEventHandler -= value; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the items of the <see cref="SfAccordion" />.
        /// </summary>
        /// <value>The children.</value>
        public ObservableCollection<AccordionItem> Items
        {
            get { return (ObservableCollection<AccordionItem>)this.GetValue(ItemsProperty); }
            set { this.SetValue(ItemsProperty, value); }
        }
        /// <summary>
        /// Gets or sets the <see cref="SfAccordion" />ExpandMode which support more that one IsExpanded or not based on the ExpandMode.
        /// </summary>
        /// <value>The <see cref="SfAccordion" />ExpandMode which support more that one IsExpanded or not based on the ExpandMode.</value>
        public ExpandMode ExpandMode
        {
            set { this.SetValue(ExpandModeProperty, value); }
        }
        /// <summary>
        /// Gets or sets the animation duration of the <see cref="SfAccordion" />.
        /// </summary>
        /// <value>The animation duration.</value>
        public double AnimationDuration
        {
            set { this.SetValue(AnimationDurationProperty, value); }
        }

        /// <summary>
        /// Gets or sets the distance between each item of the <see cref="SfAccordion" />.
        /// </summary>
        /// <value>The spacing between each item.</value>
        public double ItemSpacing
        {
            set { this.SetValue(ItemSpacingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the animation easing of the <see cref="SfAccordion" />.
        /// </summary>
        /// <value>The animation easings.</value>
        public AnimationEasing AnimationEasing
        {
            set { this.SetValue(AnimationEasingProperty, value); }
        }

        /// <summary>
        /// Gets or sets the AutoScrollPosition of the <see cref="AutoScrollPosition" />.
        /// </summary>
        public AutoScrollPosition AutoScrollPosition
        {
            set { this.SetValue(AutoScrollPositionProperty, value); }
        }

        /// <summary>
        /// Gets or sets a value to support IsExpanded property on the SfAccordion.
        /// </summary>
        /// <value>The DynamicSizeMode specifies whether the width and height of the items updates based on header and content size.</value>
        public DynamicSizeMode DynamicSizeMode { set { this.SetValue(DynamicSizeModeProperty, value); } }

        /// <summary>
        /// Gets or sets a value to displays the expander icon in <see cref="SfAccordion"/> header.
        /// </summary>
        public IconPosition HeaderIconPosition { set { this.SetValue(HeaderIconPositionProperty, value); } }
        #endregion

        #region InternalProperties
        internal ExpandDirection ExpandDirection { set { SetValue(ExpandDirectionProperty, value); } }
        internal object NativeObject { set { nativeObject = value; } }
        internal IVisual ActualVisual
        {
            get
            {
                return (IVisual)GetValue(ActualVisualProperty);
            }

            set
            {
                SetValue(ActualVisualProperty, value);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Bringing the expanded view into the Accordion view
        /// </summary>
        /// <param name="item"></param>
        public void BringIntoView(AccordionItem item)
        {
            DependencyService.Get<IAccordionDependencyService>().BringIntoView(nativeObject, item);
        }

        /// <summary>
        /// Disposing the SfAccordion.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
        }

        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
            if (this.nativeObject is global::Xamarin.Forms.Element)
                (this.nativeObject as global::Xamarin.Forms.Element).Parent = null;
            NativeObject = SfAccordionRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
        }

        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            if (this.nativeObject is global::Xamarin.Forms.Element)
                (this.nativeObject as global::Xamarin.Forms.Element).Parent = null;
            NativeObject = SfAccordionRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Invalidates the layout of the <see cref="SfAccordion" />.
        /// </summary>
        internal void InvalidateFormsView()
        {
            this.Invalidate();
        }

        #endregion
        /// <summary>
        /// Raised when the <see cref="SfAccordion" /> is collapsing method to call at same instance.
        /// </summary>
        /// <param name="index">An Index of the AccordionItem.</param>
        protected internal bool RaiseExpandingEvent(int index)
        {
            ExpandingAndCollapsingEventArgs args = new ExpandingAndCollapsingEventArgs(index);
            this.expandingEventHandler?.Invoke(this, args);
            return args.Cancel;
        }

        protected internal bool RaiseCollapsingEvent(int index)
        {
            ExpandingAndCollapsingEventArgs args = new ExpandingAndCollapsingEventArgs(index);
            this.collapsingEventHandler?.Invoke(this, args);
            return args.Cancel;
        }

        protected internal void RaiseCollapsedEvent(int index)
        {
            if (this.collapsedEventHandler != null)
            {
                ExpandedAndCollapsedEventArgs args = new ExpandedAndCollapsedEventArgs(index);
                this.collapsedEventHandler(this, args);
            }
        }

        /// <summary>
        /// Raised when the <see cref="SfAccordion" /> is expanding method to call at same instance.
        /// </summary>
        /// <param name="index">An Index of the AccordionItem.</param>
        protected internal void RaiseExpandedEvent(int index)
        {
            if (this.expandedEventHandler != null)
            {
                ExpandedAndCollapsedEventArgs args = new ExpandedAndCollapsedEventArgs(index);
                this.expandedEventHandler(this, args);
            }
        }

        #region Private Events

        private void SfAccordion_ChildRemoved(object sender, ElementEventArgs e)
        {
            if (this.nativeObject is global::Xamarin.Forms.Element)
                (this.nativeObject as global::Xamarin.Forms.Element).Parent = null;
            NativeObject = SfAccordionRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
        }        
        #endregion

        #region Protected Methods

        /// <summary>
        /// Raised while the <see cref="SfAccordion" /> isDisposing is called.
        /// </summary>
        /// <param name="disposing">Indicates whether the <see cref="SfAccordion" /> is disposing.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.expandingEventHandler = null;
                this.expandedEventHandler = null;
                this.collapsingEventHandler = null;
                this.collapsedEventHandler = null;
            }
        }

        #endregion

        #region Protected Override Methods

        /// <summary>
        /// Raised when the <see cref="SfAccordion" /> size is allocated on dynamic sizemode property.
        /// </summary>
        /// <param name="width">The width to be allotted to the <see cref="SfAccordion" />.</param>
        /// <param name="height">The height to be allotted to the <see cref="SfAccordion" />.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (((DynamicSizeMode)this.GetValue(DynamicSizeModeProperty)).HasFlag(DynamicSizeMode.Content))
            {
                this.Invalidate();
            }
        }

        /// <summary>
        /// When overridden in a derived class, used to reallocate the position of the <see cref="SfAccordion" /> child and layouts.
        /// </summary>
        /// <param name="x">The X Bounds of the <see cref="SfAccordion" />.</param>
        /// <param name="y">The Y Bounds of the <see cref="SfAccordion" />.</param>
        /// <param name="width">The width to be allotted to the <see cref="SfAccordion" />.</param>
        /// <param name="height">The height to be allotted to the <see cref="SfAccordion" />.</param>
        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            Rectangle rectangle = new Rectangle(x, y, Width, Height);
            foreach (var item in InternalChildren)
            {
                if (item != null)
                {
                    AbsoluteLayout.SetLayoutBounds(item, rectangle);
                }
            }
        }

        /// <summary>
        /// When overridden in a derived class and called when a new child is added to the System.Xamarin.Forms.Layout`1.
        /// </summary>
        protected override void OnChildAdded(Element child)
        {
            if (this.nativeObject is global::Xamarin.Forms.Element)
                (this.nativeObject as global::Xamarin.Forms.Element).Parent = null;
            NativeObject = SfAccordionRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
            base.OnChildAdded(child);
        }

        /// <summary>
        /// Called by children passed along the child chain
        /// </summary>
        protected override void OnChildMeasureInvalidated()
        {
            base.OnChildMeasureInvalidated();
        }
        #endregion
    }
}
