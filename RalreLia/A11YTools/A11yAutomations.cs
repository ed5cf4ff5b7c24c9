/*
 * Declares two attached bindable properties for Xamarin.Forms views: a string AutomationId and a
 * boolean IsHeading. Each is owned by its own static class and registers a static change callback.
 * The property system calls that callback with the old and new values whenever the attached value
 * on a BindableObject changes. Each class also has a static setter taking the target view and the
 * value.
 */
using Xamarin.Forms;

namespace A11YTools
{
    public static class AutomationIdEffect
    {
        /// <summary>
        /// Registered with a null default, so a view has no automation id until one is assigned.
        /// </summary>
        public static readonly BindableProperty AutomationIdProperty =
            BindableProperty.CreateAttached(
                "AutomationId",
                typeof(string),
                typeof(AutomationIdEffect),
                default(string),
                propertyChanged: OnAutomationIdChanged);

        public static void SetAutomationId(BindableObject view, string value)
        {

        }

        private static void OnAutomationIdChanged(BindableObject bindable, object oldValue, object newValue)
        {

        }
    }

    public static class SemanticEffect
    {
        /// <summary>
        /// Defaults to false, so any view counts as not a heading until set true.
        /// </summary>
        public static readonly BindableProperty IsHeadingProperty =
            BindableProperty.CreateAttached(
                "IsHeading",
                typeof(bool),
                typeof(SemanticEffect),
                defaultValue: false,
                propertyChanged: OnIsHeadingChanged);

        public static void SetIsHeading(BindableObject view, bool value)
        {

        }

        private static void OnIsHeadingChanged(BindableObject bindable, object oldValue, object newValue)
        {

        }
    }
}
