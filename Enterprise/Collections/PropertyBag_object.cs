/*
 * Non-generic PropertyBag fixes the value type to object and adds IPropertyBag, so values of any
 * type can be stored. Its four constructors mirror PropertyBag<object> and forward to it, and it
 * forwards again to Dictionary.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Collections
{
    public class PropertyBag : PropertyBag<object>, IPropertyBag
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyBag()
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyBag(IEqualityComparer<string> comparer) : base(comparer)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyBag(int capacity) : base(capacity)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public PropertyBag(int capacity, IEqualityComparer<string> comparer) : base(capacity, comparer)
        { }
    }
}
