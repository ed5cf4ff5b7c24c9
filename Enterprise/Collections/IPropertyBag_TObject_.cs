/*
 * String-keyed dictionary contract whose Get, GetOrDefault and TryGet read values as a TValue
 * constrained to TObject. GetOrDefault falls back to default(TValue), for example 0 for int.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Collections
{
	public interface IPropertyBag<TObject> : IDictionary<string, TObject>
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		TValue Get<TValue>(string key) where TValue : TObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		TValue GetOrDefault<TValue>(string key, TValue defaultValue = default) where TValue : TObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		bool TryGet<TValue>(string key, out TValue value) where TValue : TObject;
	}
}
