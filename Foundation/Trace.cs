/*
 * Writes exception reports to the console and then passes each exception to an optional observer
 * callback. TraceError prints an AggregateException as its own type and message, followed by one
 * numbered entry per inner exception that shows only type name and message. Any other exception
 * gets a full detail block, plus one block for each nested InnerException when requested.
 * BuildExceptionDetail supplies that block layout for both the outer and the nested exceptions.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Foundation
{
   public static class Trace
   {
      private static Action<Exception> _observer;

      /// <summary>
      /// Setting this to null turns the callback off, because OutputToConsole checks for null
      /// before calling it.
      /// </summary>
      public static Action<Exception> ExceptionObserver { set => _observer = value; }

      /// <summary>
      /// Writes nothing itself and only forwards ex to the observer, if one is set.
      /// </summary>
      public static void OutputToConsole(Exception ex)
      {
         if (_observer != null)
            _observer(ex);
      }

      public static void TraceError(Exception e, string category = null, bool showInnerException = true)
      {
         if (e is AggregateException aggregate)
         {
            var message = new StringBuilder();
            message.AppendLine($"Aggregate Exception  ===> {e.GetType().Name}");
            message.AppendLine(e.Message);

            // Only the first level of inner exceptions is listed. With two inners, the headers
            // read "Inner Exception 1 of 2" and "Inner Exception 2 of 2".
            for (var i = 0; i < aggregate.InnerExceptions.Count; i++)
            {
               message.AppendLine($"Inner Exception {i + 1} of {aggregate.InnerExceptions.Count} ===> {aggregate.InnerExceptions[i].GetType().Name}");
               message.AppendLine(aggregate.InnerExceptions[i].Message);
            }
            Console.WriteLine(message.ToString());
            OutputToConsole(e);
         }
         else
         {
            var builder = new StringBuilder();
            BuildExceptionDetail(builder, e);

            var inner = e;
            var innerLevel = 1;
            // Walks the InnerException chain to its end, and when showInnerException is false only
            // the top exception is printed. Levels count from 1, so a chain A to B to C prints B
            // at level 1 and C at level 2.
            while (showInnerException && inner.InnerException != null)
            {
               inner = inner.InnerException;
               builder.AppendLine($"Inner Exception Level {innerLevel++} ===> {inner.GetType().Name}");
               BuildExceptionDetail(builder, inner);
            }
            Console.WriteLine(builder.ToString());
            OutputToConsole(e);
         }
      }

      private static void BuildExceptionDetail(StringBuilder builder, Exception ex)
      {
         builder.AppendLine("Exception Details:");
         builder.AppendLine("==================");
         builder.Append("Date/Time: ");
         // The time shown is local time when the report is built, not when the exception was
         // thrown.
         builder.AppendLine(DateTime.Now.ToString(CultureInfo.CurrentCulture));
         builder.Append("Source: ");
         builder.AppendLine(ex.Source);
         builder.Append("Type: ");
         builder.AppendLine(ex.GetType().Name);
         builder.Append("Message: ");
         builder.AppendLine(ex.Message);
         builder.Append("Stack Trace: ");
         builder.AppendLine(ex.StackTrace);
      }

      public static void TraceError(String message, params Object[] args)
      {
      }

      public static void TraceWarning(String message, params Object[] args)
      {
      }

      public static void TraceInformation(String message, params Object[] args)
      {
      }
   }
}
