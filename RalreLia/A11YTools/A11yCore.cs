/*
 * Lists control kinds, where Default is the enum's zero value.
 */
namespace A11YTools
{
    public enum ControlType
    {
        Default,
        Button
    }
}
