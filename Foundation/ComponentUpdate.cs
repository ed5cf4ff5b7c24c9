/*
 * Enumerates the update states a component can report.
 */
namespace Foundation
{
    public enum ComponentUpdate
    {
        /// <summary>
        /// Missing is zero, so an unset ComponentUpdate reads as Missing.
        /// </summary>
        Missing = 0,
        None,
        Available,
        Critical
    }
}
