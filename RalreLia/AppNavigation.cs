/*
 * Defines five NavigationPage subclasses. None adds any behavior: each constructor passes its root
 * page straight to the NavigationPage base. The only difference between them is the type name,
 * which other code can check or target to treat one navigation stack apart from another.
 */
using Xamarin.Forms;

namespace RalreLia
{
    public class AppNavigation : NavigationPage
    {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AppNavigation(Page page): base(page)
        {
        }
    }

    public class ModalNavigation : NavigationPage
    {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ModalNavigation(Page page) : base(page)
        {
        }
    }

    public class HiddenNavigation : NavigationPage
    {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public HiddenNavigation(Page page) : base(page)
        {
        }
    }

    /// <summary>
    /// Same pass-through constructor as the other four classes, and it is kept as a separate type
    /// only so it can be told apart by name.
    /// </summary>
    public class SYMEREXAppNavigation : NavigationPage
    {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SYMEREXAppNavigation(Page page) : base(page)
        {
        }

    }

    public class SYMEREXTopAppNavigation : NavigationPage
    {
		[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SYMEREXTopAppNavigation(Page page) : base(page)
        {
        }
    }
}
