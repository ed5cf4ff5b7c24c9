/*
 * Named list type that holds several query profilers and adds nothing beyond List.
 */
using System.Collections.Generic;

namespace Foundation.Data.Profiling
{
    public class QueryProfilerCollection : List<IQueryProfiler>
    {
    }
}
