/*
 * Declares a callback that takes one IDataReader and returns a DataIterationStatement for its
 * caller.
 */
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Foundation.Data
{
    public delegate DataIterationStatement BreakableProcessDataItem(IDataReader detail);
}
