/*
 * Tracing contract with error, warning and information calls. TraceError takes either an
 * Exception, with category defaulting to null and showInnerException to true, or a message plus
 * zero or more params arguments.
 */
using System;
using System.Runtime.CompilerServices;

namespace Enterprise
{
    public interface ITrace
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void TraceError(Exception e, string category = null, bool showInnerException = true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void TraceError(string message, params object[] args);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void TraceWarning(string message, params object[] args);

        [MethodImpl(MethodImplOptions.NoInlining)]
        void TraceInformation(string message, params object[] args);
    }
}
