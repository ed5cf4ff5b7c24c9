// Stand-in for Xamarin.Forms written for this project: the platform-specific configuration used by callers.
using System;

namespace Xamarin.Forms
{
    public interface IConfigPlatform { }
    public interface IPlatformElementConfiguration<out TPlatform, out TElement> where TPlatform : IConfigPlatform where TElement : Element { TElement Element { get; } }

    sealed class PlatformElementConfiguration<TPlatform, TElement> : IPlatformElementConfiguration<TPlatform, TElement> where TPlatform : IConfigPlatform where TElement : Element
    {
        public PlatformElementConfiguration(TElement element) { Element = element; }
        public TElement Element { get; }
    }

    public static class PlatformConfigurationExtensions
    {
        public static IPlatformElementConfiguration<T, TElement> On<T, TElement>(this TElement element) where T : IConfigPlatform where TElement : Element
            => new PlatformElementConfiguration<T, TElement>(element);
    }
}

namespace Xamarin.Forms.PlatformConfiguration
{
    public sealed class iOS : IConfigPlatform { }
    public sealed class Android : IConfigPlatform { }
}

namespace Xamarin.Forms.PlatformConfiguration.iOSSpecific
{
    using FormsElement = Xamarin.Forms.Page;

    public static class Page
    {
        public static readonly BindableProperty UseSafeAreaProperty = BindableProperty.Create("UseSafeArea", typeof(bool), typeof(Page), false);
        public static readonly BindableProperty SafeAreaInsetsProperty = BindableProperty.Create("SafeAreaInsets", typeof(Thickness), typeof(Page), default(Thickness));
        public static bool GetUseSafeArea(BindableObject element) => (bool)element.GetValue(UseSafeAreaProperty);
        public static void SetUseSafeArea(BindableObject element, bool value) => element.SetValue(UseSafeAreaProperty, value);
        public static IPlatformElementConfiguration<iOS, FormsElement> SetUseSafeArea(this IPlatformElementConfiguration<iOS, FormsElement> config, bool value) { SetUseSafeArea(config.Element, value); return config; }
        public static Thickness GetSafeAreaInsets(BindableObject element) => (Thickness)element.GetValue(SafeAreaInsetsProperty);
        public static Thickness SafeAreaInsets(this IPlatformElementConfiguration<iOS, FormsElement> config) => GetSafeAreaInsets(config.Element);
    }
}
