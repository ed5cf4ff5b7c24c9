/*
 * Acknowledgement contracts carrying a decimal StatusCode, a Message and a RequestErrorCollection
 * of Exceptions. IAck lets all three be assigned, while IAckReadOnly exposes the same three with
 * getters only, so code holding that interface cannot change them.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.ServiceModel
{
    public partial interface IAck
    {
        decimal StatusCode { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }

        string Message { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
        
        RequestErrorCollection Exceptions { [MethodImpl(MethodImplOptions.NoInlining)] get; [MethodImpl(MethodImplOptions.NoInlining)] set; }
    }

    public interface IAckReadOnly
    {
        decimal StatusCode { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string Message { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        RequestErrorCollection Exceptions { [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
