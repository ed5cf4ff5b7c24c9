/*
 * Recurrence choices in order of lengthening interval, numbered Weekly zero through Yearly six.
 */
namespace RalreLia
{
    public enum FrequencySelection
    {
        Weekly,
        EveryTwoWeeks,
        Monthly,
        EveryTwoMonths,
        Quarterly,
        TwiceAYear,
        Yearly
    };
}
