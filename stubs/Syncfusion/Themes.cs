// Stand-in for Syncfusion.Core.XForms' theme contracts written for this project: controls told of theme changes.
namespace Syncfusion.XForms.Themes
{
    public interface IThemeElement
    {
        void OnControlThemeChanged(string oldTheme, string newTheme);
        void OnCommonThemeChanged(string oldTheme, string newTheme);
    }

    /// <summary>A control whose parts follow its theme.</summary>
    public interface IParentThemeElement : IThemeElement { }
}
