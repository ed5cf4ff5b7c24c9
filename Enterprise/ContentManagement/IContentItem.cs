/*
 * Content item contract in which Display holds a ContentDisplay value, Allowance a
 * RichContentAllowance value, and Style and Value are free strings; every property can be read and
 * written.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.ContentManagement
{
	public interface IContentItem
	{
		ContentDisplay Display { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		RichContentAllowance Allowance { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
		string Style { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

		string Value { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
	}
}
