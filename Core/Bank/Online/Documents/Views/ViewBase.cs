/*
 * Abstract common base for views; it adds nothing to DocumentComponent beyond a protected
 * constructor.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;


namespace Bank.Online.Documents.Views
{
    public abstract class ViewBase : DocumentComponent
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ViewBase()
        {
        }
    }
}
