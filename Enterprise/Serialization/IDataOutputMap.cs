/*
 * Output-selection contract: InheritOutput is settable, while the two HashSets are get-only, so
 * callers change them in place and duplicate entries are ignored.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization
{
    public interface IDataOutputMap
    {
        bool InheritOutput { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        HashSet<DataSetType> OutputData { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        HashSet<string> OutputCustom { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
