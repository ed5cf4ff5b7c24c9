/*
 * Single-method contract whose GetAnomalyDetail returns an IAnomalyDetail.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.ServiceModel
{
    public interface IAnomaly
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        IAnomalyDetail GetAnomalyDetail();
    }
}
