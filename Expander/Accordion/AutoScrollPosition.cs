using System;

namespace Syncfusion.XForms.Accordion
{
    /// <summary>
    /// SfAccordion Expander Mode define the various expand options which support to more than one or not based on expand mode
    /// </summary>
    public enum ExpandMode
    {
        /// <summary>
        /// Will expand single accordion item only
        /// </summary>
        Single,
        /// <summary>
        /// Will expand and collapse single accordion item
        /// </summary>
        SingleOrNone,
        /// <summary>
        /// Will expand multiple accordion items
        /// </summary>
        Multiple,
        /// <summary>
        /// Will expand and collapse multiple accordion item
        /// </summary>
        MultipleOrNone
    }

    /// <summary>
    /// SfAccordion AutoScrollPosition define the various expand options which bringing the expanded item to definite position
    /// </summary>
    public enum AutoScrollPosition
    {
        /// <summary>
        /// Will Bring the expanded item to visible area dynamically
        /// </summary>
        MakeVisible,
        /// <summary>
        /// Will Bring the expanded item to top of accordion area dynamically
        /// </summary>
        Top,
        /// <summary>
        /// Will off the scrolling property on accordion
        /// </summary>
        None
    }

    /// <summary>
    /// An enum describes how the child elements of SfAccordion should resize itself when the size changes.
    /// </summary>
    [Flags]
    public enum DynamicSizeMode
    {
        /// <summary>
        /// The child elements of SfAccordion doesn't resize based on its size.
        /// </summary>
        None = 0,

        /// <summary>
        /// The header of SfAccordion resize based on its size.
        /// </summary>
        Header = 1 << 0,

        /// <summary>
        /// The content of SfAccordion resize based on its size.
        /// </summary>
        Content = 1 << 1
    }
}
