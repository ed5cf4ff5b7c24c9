using System;

using Xamarin.Forms.Internals;

namespace Syncfusion.XForms.Expander
{
	/// <summary>
	/// An enum that represents the animation easings.
	/// </summary>
	[Preserve(AllMembers = true)]
	public enum AnimationEasing
	{
		/// <summary>
		/// Linear easing function.
		/// </summary>
		Linear,

		/// <summary>
		/// EaseIn easing function.
		/// </summary>
		SinIn,

		/// <summary>
		/// EaseInOut easing function.
		/// </summary>
		SinInOut,

		/// <summary>
		/// EaseOut easing function.
		/// </summary>
		SinOut,

		/// <summary>
		/// No easing function.
		/// </summary>
		None
	}

	[Preserve(AllMembers = true)]
	internal enum ExpandDirection
	{
		/// <summary>
		/// Down is 0, so an unset ExpandDirection field or default(ExpandDirection) means Down.
		/// </summary>
		Up = 1,
		Down = 0
	}

	[Preserve(AllMembers = true)]
	public enum IconPosition
	{
		/// <summary>
		/// Start is the first member with value 0, so an unset IconPosition means Start.
		/// </summary>
		Start,
		End,
		None
	}
	/// <summary>
	/// An enum describes how the child elements of Expander should resize itself when the size changes.
	/// </summary>
	[Flags]
	public enum DynamicSizeMode
	{
		/// <summary>
		/// The child elements of expander doesn't resize based on its size.
		/// </summary>
		None = 0,

		/// <summary>
		/// The header of expander resize based on its size.
		/// </summary>
		Header = 1<<0,

		/// <summary>
		/// The content of expander resize based on its size.
		/// </summary>
		Content = 1<<1
	}
}
