using System;
using System.ComponentModel;

using Syncfusion.XForms.Themes;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using AForms = Xamarin.Forms;
using AVisualState = Xamarin.Forms.VisualStateManager.CommonStates;

namespace Syncfusion.XForms.Expander
{
    /// <summary>
	/// SfExpander displays an expandable and collapsible content in the application.
	/// </summary>
	/// <remarks>
	/// SfExpander can be used to display a group of related content, and has the ability to expand and collapse for the given header. The expanding and collapsing behaviors are customizable. 
	/// </remarks>
	/// <example>
	/// # [Xaml](Expander/SfExpander/SfExpander.xaml) 
    /// <code>
    /// <![CDATA[ 
	///      <ContentPage xmlns="http://xamarin.com/schemas/2014/forms"
	///                   xmlns:x="http://schemas.microsoft.com/winfx/2009/xaml"
	///                   x:Class="SampleBrowser.SfExpander">
	///               <editors:SfExpander>
	///                   <expander:SfExpander.Header>
	///                       <Grid HorizontalOptions="Fill" BackgroundColor="#E1E1E1" >
	///                               <Grid.RowDefinitions>
	///                                   <RowDefinition Height="80" />
	///                                   </Grid.RowDefinitions>
	///                               <Grid.ColumnDefinitions>
	///                                   <ColumnDefinition Width="80" />
	///                                   <ColumnDefinition Width="*" />
	///                                   </Grid.ColumnDefinitions>
	///                               <Image WidthRequest="64" HeightRequest="44" Source="contacts.png" Grid.Column="0" Grid.Row="0" VerticalOptions="Center" HorizontalOptions="Center" />
	///                               <Grid Grid.Column="1" Grid.Row="0" >
	///                                   <Grid.RowDefinitions>
	///                                       <RowDefinition Height="40" />
	///                                       <RowDefinition Height="40" />
	///                                       </Grid.RowDefinitions>
	///                                   <Grid.ColumnDefinitions>
	///                                       <ColumnDefinition Width="*" />
	///                                       </Grid.ColumnDefinitions>
	///                                   <Label Text="" Grid.Column="0" Grid.Row="0" FontSize="15"     TextColor="Black" FontAttributes="Bold" VerticalOptions="Center" />
	///                                   <Label Text="" Grid.Column="0" Grid.Row="1" FontSize="15"     TextColor="Black" VerticalOptions="Center" />
	///                                   </Grid>
	///                               <Image Source="messages.png" Grid.Column="2" Grid.Row="0" Aspect="AspectFit" />
	///                               </Grid>
	///               </expander:SfExpander.Header>   
	///               <expander:SfExpander.Content>
	///                    <Grid HorizontalOptions="Fill" BackgroundColor="#FFFFFF" >
	///                         <Grid.RowDefinitions>
	///                             <RowDefinition Height="Auto" />
	///                                   <RowDefinition Height="80" />
	///                                   <RowDefinition Height="80" />
	///                                   <RowDefinition Height="80" />
	///                                   <RowDefinition Height="80" />
	///                                   <RowDefinition Height="80" />
	///                                   </Grid.RowDefinitions>
	///                               <Grid.ColumnDefinitions>
	///                                  <ColumnDefinition Width="80" />
	///                                  <ColumnDefinition Width="*" />
	///                                  </Grid.ColumnDefinitions>
	///                               <Grid Grid.Column="0" Grid.Row="0" Grid.RowSpan="6">
	///                                  <Grid.RowDefinitions>
	///                                     <RowDefinition Height="130" />
	///                                     <RowDefinition Height="80" />
	///                                     <RowDefinition Height="80" />
	///                                     <RowDefinition Height="80" />
	///                                     <RowDefinition Height="80" />
	///                                     <RowDefinition Height="80" />
	///                            </Grid.RowDefinitions>
	///                                  <Grid.ColumnDefinitions>
	///                                <ColumnDefinition Width="80" />
	///                            </Grid.ColumnDefinitions>
	///                            <Image Grid.Column="0" Grid.Row="0" Source="profile.png" 
	///                                Aspect="AspectFit" VerticalOptions="Start" HorizontalOptions="Center" 
	///                                Margin="10" />
	///                                  <local:CircularBarView Grid.Column="0" Grid.Row="0" />
	///                                 <Image Grid.Column="0" Grid.Row="1" Source="email.png" 
	///                                        Aspect="Fill" VerticalOptions="Center" HorizontalOptions="Center" 
	///                                        WidthRequest="45" HeightRequest="25" />
	///                                 <Image Grid.Column="0" Grid.Row="2" Source="phone.png" 
	///                                        Aspect="Fill" VerticalOptions="Center" HorizontalOptions="Center" />
	///                                 <Image Grid.Column="0" Grid.Row="3" Source="phone.png" 
	///                                        Aspect="Fill" VerticalOptions="Center" HorizontalOptions="Center" />
	///                                 <Image Grid.Column="0" Grid.Row="4" Source="phone.png" 
	///                                        Aspect="Fill" VerticalOptions="Center" HorizontalOptions="Center" />
	///                                 <Image Grid.Column="0" Grid.Row="5" Source="phone.png" 
	///                                        Aspect="Fill" VerticalOptions="Center" HorizontalOptions="Center" />
	///                               </Grid>
	///                               <Label Text="" Grid.Column="1" Grid.Row="0" FontSize="25"   TextColor="Black" FontAttributes="Bold"
	///                               VerticalOptions="Center" HorizontalOptions="Start" />
	///                               <Label Text="Address" TextColor="Black" Margin="5" Grid.Column="1" Grid.Row="1" FontSize="15"  
	///                               VerticalOptions="Center" />
	///                               <Label Text="" 
	///                               TextColor="Gray" Margin="5" Grid.Column="1" Grid.Row="2" FontSize="15"  
	///                               VerticalOptions="Center" />
	///                               <BoxView Color="Gray" Grid.RowSpan="1" Grid.ColumnSpan="5" Grid.Column="1" 
	///                               Grid.Row="1" HeightRequest="1" HorizontalOptions="Fill" VerticalOptions="EndAndExpand" />
	///                               <Label Text="My Mobile" TextColor="Black" Margin="5"  Grid.Column="1" Grid.Row="3" 
	///                               FontSize="15" VerticalOptions="Center" />
	///                               <Label Text="" TextColor="Gray" Margin="5" Grid.Column="1" Grid.Row="3" 
	///                               FontSize="15" VerticalOptions="Center"/>
	///                              <BoxView Color="Gray" Grid.RowSpan="1" Grid.ColumnSpan="5" Grid.Column="1" 
	///                               Grid.Row="3" HeightRequest="1" HorizontalOptions="Fill" VerticalOptions="EndAndExpand" />
	///                               <Label Text="Other" TextColor="Black" Margin="5" Grid.Column="1" 
	///                               Grid.Row="4" FontSize="15" VerticalOptions="Center"/>
	///                               <Label Text="" TextColor="Gray" Margin="5" Grid.Column="1" Grid.Row="4" 
	///                               FontSize="15" VerticalOptions="Center"/>
	///                               <BoxView Color="Gray" Grid.RowSpan="1" Grid.ColumnSpan="5" Grid.Column="1" 
	///                               Grid.Row="4" HeightRequest="1" HorizontalOptions="Fill" VerticalOptions="EndAndExpand" />
	///                               <Label Text="Work" TextColor="Black" Margin="5" Grid.Column="1" 
	///                               Grid.Row="5" FontSize="15" VerticalOptions="Center"/>
	///                               <Label Text="" TextColor="Gray" Margin="5" Grid.Column="1" Grid.Row="5" 
	///                               FontSize="15" VerticalOptions="Center"/>
	///                               <BoxView Color="Gray" Grid.RowSpan="1" Grid.ColumnSpan="5" Grid.Column="1" 
	///                               Grid.Row="5" HeightRequest="1" HorizontalOptions="Fill" VerticalOptions="EndAndExpand" />
	///                               </Grid>
	///               </expander:SfExpander.Content>
	///            </editors:SfExpander> 
	/// </ContentPage>
	///    ]]>
	/// </code>
	/// 
	///
    /// # [C#](Expander/SfExpander/SfExpander.cs)
	///<code>
	/// <![CDATA[
	///  public class SfExpander : ContentPage
	///  {   
	///	     public SfExpander ()
	///	     {  
	///	       SfExpander expander = new SfExpander();
	///	       Grid HeaderLayout = new Grid()
	///		   {
	///	           HorizontalOptions = LayoutOptions.Fill, 
	///	           BackgroundColor = Color.FromHex("#E1E1E1"), 
	///	       };
	///	       HeaderLayout.RowDefinitions.Add( new RowDefinition{ Height = 80} );
	///           HeaderLayout.ColumnDefinitions.Add( new ColumnDefinition{ Width = 80} );
	///           HeaderLayout.ColumnDefinitions.Add( new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star)
	///           } );
	///           Image fromLogo = new Image()
	///           {
	///               WidthRequest = 64,
	///               HeightRequest = 44,
	///               BackgroundColor = Color.Transparent,
	///               Source = "contacts.png",
	///           };
	///           Grid fromDetails = new Grid();
	///           fromDetails.RowDefinitions.Add(new RowDefinition() { Height = 40 });
	///           fromDetails.RowDefinitions.Add(new RowDefinition() { Height = 40 });
	///           fromDetails.ColumnDefinitions.Add( new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star)
	///           } );
	///           Label from = new Label()
	///           {
	///               Text = "",
	///               FontSize = 15,
	///               TextColor = Color.Black,
	///               FontAttributes = FontAttributes.Bold,
	///               VerticalTextAlignment=TextAlignment.Center,
	///           };
	///           Label fromMailId = new Label()
	///           {
	///               Text = "",
	///               FontSize = 15,
	///               TextColor = Color.Black,
	///               VerticalTextAlignment=TextAlignment.Center,
	///           };
	///           fromDetails.Children.Add(from ,0,0);  
	///           fromDetails.Children.Add(fromMailId ,0,1);
	///           Image category = new Image()
	///           {
	///               BackgroundColor = Color.Transparent,
	///               Source = "messages.png",
	///               Aspect=Aspect.AspectFit,
	///           };
	///           HeaderLayout.Children.Add(fromLogo, 0, 0);
	///           HeaderLayout.Children.Add(fromDetails, 1, 0);
	///           HeaderLayout.Children.Add(category, 2, 0);
	///           //Content
	///           
	///		  Grid expanderContent = new Grid()
	///		  {
	///		      HorizontalOptions = LayoutOptions.Fill, 
	///		      BackgroundColor = Color.FromHex("#FFFFFF"), 
	///		  };
	///		   expanderContent.RowDefinitions.Add( new RowDefinition{ Height = 130} );
	///	       expanderContent.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       expanderContent.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       expanderContent.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       expanderContent.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       expanderContent.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       expanderContent.ColumnDefinitions.Add( new ColumnDefinition{ Width = 80} );
	///           expanderContent.ColumnDefinitions.Add( new ColumnDefinition{ Width = new GridLength(1, GridUnitType.Star)
	///           } );
	///           Grid profile=new Grid();
	///           profile.RowDefinitions.Add(new RowDefinition {Height = new GridLength (130)});
	///	       profile.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       profile.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       profile.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       profile.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       profile.RowDefinitions.Add(new RowDefinition {Height = new GridLength (80)});
	///	       profile.ColumnDefinitions.Add( new ColumnDefinition{ Width = 80} );
	///           Image userImage = new Image()
	///           {
	///               BackgroundColor = Color.Transparent,
	///               Source = "profile.png",
	///               Aspect = Aspect.AspectFit,
	///           };
	///           CircularBarView progress = new CircularBarView() { };
	///           Image withEmailImage = new Image()
	///           {
	///               BackgroundColor = Color.Transparent,
	///               Source = "email.png",
	///               Aspect = Aspect.Fill,
	///               HeightRequest = 25,
	///               WidthRequest = 45
	///           };
	///           Image withPhoneImage = new Image()
	///           {
	///               BackgroundColor = Color.Transparent,
	///               Source = "phone.png",
	///               Aspect = Aspect.Fill
	///           };
	///           profile.Children.Add(userImage, 0, 0);profile.Children.Add(progress, 0, 0);
	///           profile.Children.Add(withEmailImage, 0, 1);profile.Children.Add(withPhoneImage, 0, 2);
	///           profile.Children.Add(withPhoneImage, 0, 3);
	///           profile.Children.Add(withPhoneImage, 0, 4);
	///           profile.Children.Add(withPhoneImage, 0, 5);
	///           Label userName = new Label()
	///           {
	///               Text = "",
	///               FontSize = 25,
	///               TextColor = Color.Black,
	///               FontAttributes = FontAttributes.Bold
	///           };
	///           Label address = new Label()
	///           {
	///               Text = "",
	///               TextColor = Color.Gray,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///           };
	///           Label addressHeading = new Label()
	///           {
	///               Text = "Address",
	///               TextColor = Color.Black,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///           };
	///           Label myMobile = new Label()
	///           {
	///               Text = "",
	///               TextColor = Color.Gray,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///           };
	///           Label myMobileHeading = new Label()
	///           {
	///               Text = "My Mobile",
	///               TextColor = Color.Black,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///           };
	///           Label otherTele = new Label()
	///           {
	///               Text = "",
	///               TextColor = Color.Gray,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///
	///           };
	///           Label otherTeleHeading = new Label()
	///           {
	///               Text = "Other",
	///               TextColor = Color.Black,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///           };
	///           Label work = new Label()
	///           {
	///               Text = "",
	///               TextColor = Color.Gray,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///
	///           };
	///           Label workHeading = new Label()
	///           {
	///               Text = "Work",
	///               TextColor = Color.Black,
	///               Margin = new Thickness(5, 5, 5, 5),
	///               FontSize = 15,
	///           };
	///           BoxView boxView1 = new BoxView()
	///           {
	///               Color = Color.Gray,
	///               HeightRequest = 1,
	///               HorizontalOptions = LayoutOptions.Fill,
	///               VerticalOptions = LayoutOptions.EndAndExpand
	///           };
	///           BoxView boxView2 = new BoxView()
	///           {
	///               Color = Color.Gray,
	///               HeightRequest = 1,
	///               HorizontalOptions = LayoutOptions.Fill,
	///               VerticalOptions = LayoutOptions.EndAndExpand
	///           };
	///           BoxView boxView3 = new BoxView()
	///           {
	///               Color = Color.Gray,
	///               HeightRequest = 1,
	///               HorizontalOptions = LayoutOptions.Fill,
	///               VerticalOptions = LayoutOptions.EndAndExpand
	///           };
	///           BoxView boxView4 = new BoxView()
	///           {
	///               Color = Color.Gray,
	///               HeightRequest = 1,
	///               HorizontalOptions = LayoutOptions.Fill,
	///               VerticalOptions = LayoutOptions.EndAndExpand
	///           };
	///           expanderContent.Children.Add(profile,0,0,0,5);
	///           expanderContent.Children.Add(userName, 1, 0);
	///           expanderContent.Children.Add(addressHeading,1,1);
	///           expanderContent.Children.Add(address, 1, 2);
	///           expanderContent.Children.Add(boxView1, 1, 1, 1, 5);
	///           expanderContent.Children.Add(myMobileHeading, 1, 3);
	///           expanderContent.Children.Add(myMobile, 1, 3);
	///           expanderContent.Children.Add(boxView2, 1, 3, 1, 5);
	///           expanderContent.Children.Add(otherTeleHeading, 1, 4);
	///           expanderContent.Children.Add(otherTele, 1, 4);
	///           expanderContent.Children.Add(boxView3, 1, 4, 1, 5);
	///           expanderContent.Children.Add(workHeading, 1, 5);
	///           expanderContent.Children.Add(work, 1, 5);
	///           expanderContent.Children.Add(boxView4, 1, 5, 1, 5);
	///           expander.Header = HeaderLayout;
	///           expander.Content = expanderContent;
	///		}
	///}
	/// ]]>
	/// </code>
	/// </example>
	[Preserve(AllMembers = true)]
    [DesignTimeVisible(true)]
    public class SfExpander : View, IDisposable, IThemeElement, IParentThemeElement
    {
        /// <summary>
        /// Identifies the <see cref="Content" /> bindable property.
        /// </summary>
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfExpander), default(View), propertyChanged: OnContentPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="HeaderIconPosition" /> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderIconPositionProperty = BindableProperty.Create(nameof(HeaderIconPosition), typeof(IconPosition), typeof(SfExpander), IconPosition.End, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="Header" /> bindable property.
        /// </summary>
        public static readonly BindableProperty HeaderProperty = BindableProperty.Create(nameof(Header), typeof(View), typeof(SfExpander), null, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="IsExpanded" /> bindable property.
        /// </summary>
        public static readonly BindableProperty IsExpandedProperty = BindableProperty.Create(nameof(IsExpanded), typeof(bool), typeof(SfExpander), false, propertyChanged: OnIsExpandedPropertyChanged);

        /// <summary>
        /// Identifies the <see cref="AnimationDuration" /> bindable property.
        /// </summary>
        public static readonly BindableProperty AnimationDurationProperty = BindableProperty.Create(nameof(AnimationDuration), typeof(double), typeof(SfExpander), 400.0, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="AnimationEasing" /> bindable property.
        /// </summary>
        public static readonly BindableProperty AnimationEasingProperty = BindableProperty.Create(nameof(AnimationEasing), typeof(AnimationEasing), typeof(SfExpander), AnimationEasing.Linear, propertyChanged: null);

        /// <summary>
        /// Gets or sets a <see cref="HeaderBackgroundColorProperty"/> for the header background color of the <see cref="SfExpander"/>.
        /// </summary>
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(SfExpander), Color.Transparent, propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="IconColor" /> bindable property.
        /// </summary>
        public static readonly BindableProperty IconColorProperty = BindableProperty.Create(nameof(IconColor), typeof(Color), typeof(SfExpander), default(Color), propertyChanged: null);

        /// <summary>
        /// Identifies the <see cref="DynamicSizeMode"/> bindable property.
        /// </summary>
        public static readonly BindableProperty DynamicSizeModeProperty = BindableProperty.Create(nameof(DynamicSizeMode), typeof(DynamicSizeMode), typeof(SfExpander), DynamicSizeMode.Header | DynamicSizeMode.Content, propertyChanged: null);
        internal static readonly BindableProperty ExpandDirectionProperty = BindableProperty.Create(nameof(ExpandDirection), typeof(ExpandDirection), typeof(SfExpander), ExpandDirection.Down);

        /// <summary>
        /// Identifies the <see cref="ActualVisualProperty"/> bindable property.
        /// </summary>
        private static readonly BindableProperty ActualVisualProperty = BindableProperty.Create(
            nameof(ActualVisual),
            typeof(IVisual),
            typeof(SfExpander),
            AForms.VisualElement.VisualProperty.DefaultValue,
            propertyChanged: (s, o, n) =>
            {
            });

        EventHandler<ExpandedAndCollapsedEventArgs> collapsedEventHandler;
        EventHandler<ExpandingAndCollapsingEventArgs> collapsingEventHandler;
        EventHandler<ExpandedAndCollapsedEventArgs> expandedEventHandler;
        EventHandler<ExpandingAndCollapsingEventArgs> expandingEventHandler;
        #region Private Variables
        private object nativeObject;
        private bool needtoAutoLayout;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="SfExpander" /> class.
        /// </summary>
        public SfExpander()
        {
            NativeObject = SfExpanderRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
        }

        #endregion

        #region Events
        /// <summary>
        /// Occurs after the <see cref="SfExpander" /> is collapsed.
        /// </summary>
        public event EventHandler<ExpandedAndCollapsedEventArgs> Collapsed
        {
            add { this.collapsedEventHandler += value; }
            remove { this.collapsedEventHandler -= value; }
        }

        /// <summary>
        /// Occurs before collapsing the <see cref="SfExpander" />.
        /// </summary>
        public event EventHandler<ExpandingAndCollapsingEventArgs> Collapsing
        {
            add { this.collapsingEventHandler += value; }
            remove { this.collapsingEventHandler -= value; }
        }

        /// <summary>
        /// Occurs after the <see cref="SfExpander" /> is expanded.
        /// </summary>
        public event EventHandler<ExpandedAndCollapsedEventArgs> Expanded
        {
            add { this.expandedEventHandler += value; }
            remove { this.expandedEventHandler -= value; }
        }

        /// <summary>
        /// Occurs before expanding the <see cref="SfExpander" />.
        /// </summary>
        public event EventHandler<ExpandingAndCollapsingEventArgs> Expanding
        {
            add { this.expandingEventHandler += value; }
            remove { this.expandingEventHandler -= value; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the content to be displayed in the <see cref="SfExpander" />.
        /// </summary>
        /// <value>The content.</value>
        public View Content
        {
            get
            {
                return (View)GetValue(ContentProperty);
            }

            set
            {
                SetValue(ContentProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the header to be displayed in the <see cref="SfExpander" />.
        /// </summary>
        /// <value>The header.</value>
        public View Header
        {
            get
            {
                return (View)GetValue(HeaderProperty);
            }

            set
            {
                SetValue(HeaderProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value to displays the expander icon in <see cref="SfExpander"/> header.
        /// </summary>
        public IconPosition HeaderIconPosition
        {
            get
            {
                return (IconPosition)GetValue(HeaderIconPositionProperty);
            }

            set
            {
                SetValue(HeaderIconPositionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets if the <see cref="SfExpander" /> display as expanded.
        /// </summary>
        /// <value>Display the <see cref="SfExpander" /> expanded or collapsed.</value>
        public bool IsExpanded
        {
            get
            {
                return (bool)GetValue(IsExpandedProperty);
            }

            set
            {
                SetValue(IsExpandedProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the animation duration used for expand or collapse the <see cref="SfExpander" />.
        /// </summary>
        /// <value>The animation duration.</value>
        public double AnimationDuration
        {
            get
            {
                return (double)GetValue(AnimationDurationProperty);
            }

            set
            {
                SetValue(AnimationDurationProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the animation easing used to animate the transition.
        /// </summary>
        /// <value> The animation easing.</value>
        public AnimationEasing AnimationEasing
        {
            get
            {
                return (AnimationEasing)GetValue(AnimationEasingProperty);
            }

            set
            {
                SetValue(AnimationEasingProperty, value);
            }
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

        /// <summary>
        /// Gets or sets a value to support IsExpanded property on the SfExpander.
        /// </summary>
        /// <value>The DynamicSizeMode specifies whether the width and height of the items updates based on header and content size.</value>
        public DynamicSizeMode DynamicSizeMode
        {
            get
            {
                return (DynamicSizeMode)GetValue(DynamicSizeModeProperty);
            }

            set
            {
                SetValue(DynamicSizeModeProperty, value);
            }
        }
        #endregion

        #region Internal Properties

        internal object NativeObject
        {
            set { this.nativeObject = value; }
        }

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

        internal ExpandDirection ExpandDirection
        {
            get
            {
                return (ExpandDirection)GetValue(ExpandDirectionProperty);
            }

            set
            {
                SetValue(ExpandDirectionProperty, value);
            }
        }

        internal bool NeedtoAutoLayout 
        {
            set { this.needtoAutoLayout = value; }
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

        void IThemeElement.OnControlThemeChanged(string oldTheme, string newTheme)
        {
            if (nativeObject is Element)
                (nativeObject as Element).Parent = null;
            NativeObject = SfExpanderRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
        }

        void IThemeElement.OnCommonThemeChanged(string oldTheme, string newTheme)
        {
            if (nativeObject is Element)
                (nativeObject as Element).Parent = null;
            NativeObject = SfExpanderRenderer.SetTheme(this, this.CreateRendererWithDefaultValue());
        }

        #endregion
        #region Internal Methods

        internal void InvalidateFormsView()
        {
            this.InvalidateMeasure();
        }

        /// <summary>
        /// Raises the expanding event; returns true when a handler cancelled it.
        /// </summary>
        protected internal bool RaiseExpandingEvent()
        {
            ExpandingAndCollapsingEventArgs args = new ExpandingAndCollapsingEventArgs();
            this.expandingEventHandler?.Invoke(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Raises the collapsing event; returns true when a handler cancelled it.
        /// </summary>
        protected internal bool RaiseCollapsingEvent()
        {
            ExpandingAndCollapsingEventArgs args = new ExpandingAndCollapsingEventArgs();
            this.collapsingEventHandler?.Invoke(this, args);
            return args.Cancel;
        }

        /// <summary>
        /// Raises the expanded event.
        /// </summary>
        protected internal void RaiseExpandedEvent()
        {
            if (this.expandedEventHandler != null)
            {
                ExpandedAndCollapsedEventArgs args = new ExpandedAndCollapsedEventArgs();
                this.expandedEventHandler(this, args);
            }
        }

        /// <summary>
        /// Raises the collapsed event.
        /// </summary>
        protected internal void RaiseCollapsedEvent()
        {
            if (this.collapsedEventHandler != null)
            {
                ExpandedAndCollapsedEventArgs args = new ExpandedAndCollapsedEventArgs();
                this.collapsedEventHandler(this, args);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Disposes the objects that was created by the <see cref="SfExpander" />.
        /// </summary>
        /// <param name="disposing">Disables both managed and unmanaged objects.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.expandedEventHandler = null;
                this.collapsedEventHandler = null;
            }
        }

        /// <summary>
        /// Raises while the <see cref="SfExpander" /> binding context changed.
        /// </summary>
        protected override void OnBindingContextChanged()
        {
            if (this.Header != null)
            {
                this.Header.BindingContext = this.BindingContext;
                (this.Header as AForms.VisualElement)?.PropagateVisualPropertyValues(this.ActualVisual);
            }

            if (this.Content != null)
            {
                this.Content.BindingContext = this.BindingContext;
                (this.Content as AForms.VisualElement)?.PropagateVisualPropertyValues(this.ActualVisual);
            }

            base.OnBindingContextChanged();
        }

        /// <summary>
        /// Allows to change the visual state of the element when the specific action performed in the <see cref="SfExpander"/>.
        /// </summary>
        protected override void ChangeVisualState()
        {
            base.ChangeVisualState();
            VisualStateManager.GoToState(this, this.IsExpanded ? "Expanded" : "Collapsed");
        }

        /// <summary>
        /// Raised when the <see cref="SfExpander" /> size is allocated on IsExpanded property.
        /// </summary>
        /// <param name="width">The width to be allotted to the <see cref="SfExpander" />.</param>
        /// <param name="height">The height to be allotted to the <see cref="SfExpander" />.</param>
        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            if (this.DynamicSizeMode.HasFlag(DynamicSizeMode.Content))
            {
                InvalidateFormsView();
            }
        }

        #endregion

        #region Private Methods

        private static void OnIsExpandedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var expander = bindable as SfExpander;
            if (expander != null)
            {
                UpdateVisualState(expander);
                if (expander.nativeObject is Element)
                    (expander.nativeObject as Element).Parent = null;
                if (expander.Content != null)
                    expander.Content.IsVisible = expander.IsExpanded;
                if (!expander.needtoAutoLayout)
                    expander.NativeObject = SfExpanderRenderer.SetTheme(expander, expander.CreateRendererWithDefaultValue());
            }
        }

        private static void OnContentPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if ((bindable as SfExpander).Content != null)
            {
                (bindable as SfExpander).Content.BindingContext = (bindable as SfExpander).BindingContext;
                (bindable as SfExpander).Content.Parent = (bindable as SfExpander);
            }
        }

        private static void UpdateVisualState(SfExpander expander)
        {
            expander.ChangeVisualState();
        }

        #endregion
    }
}
