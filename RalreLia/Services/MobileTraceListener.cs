using System;
using System.Text;
using Enterprise;

namespace RalreLia.Services
{
    //Mobile specific TraceListener implementation - just a pass through really.
    public class MobileTraceListener : Enterprise.ITrace
    {
        //Log an error
        public void TraceError(Exception e, string category = null, bool showInnerException = true)
        {
            // Every level, errors included, goes to INativeLogger.Info; only e.Message is written,
            // so category, showInnerException and the stack trace have no effect here.
            Xamarin.Forms.DependencyService.Get<INativeLogger>().Info($"[MobileTraceListener]: {e.Message}");
        }
        //Build an exception detail message - understanding that the Message and StackTrace are just the most relevant communications in an exception.
        static void BuildExceptionDetail(StringBuilder builder, Exception ex)
        {
            builder.AppendLine("");
            builder.AppendLine("EXCEPTION");
            builder.AppendLine(ex.Message);
            builder.AppendLine("");
            builder.AppendLine("STACKTRACE");
            builder.AppendLine(ex.StackTrace);
            // Recurses down the InnerException chain, outermost first, giving each exception its
            // own EXCEPTION and STACKTRACE block; a null StackTrace writes an empty line.
            if (ex.InnerException != null)
                BuildExceptionDetail(builder, ex.InnerException);
        }
        //Log an error
        public void TraceError(string message, params object[] args)
        {
            Xamarin.Forms.DependencyService.Get<INativeLogger>().Info($"[MobileTraceListener]: {message}");
        }
        //Log a warning
        public void TraceWarning(string message, params object[] args)
        {
            Xamarin.Forms.DependencyService.Get<INativeLogger>().Info($"[MobileTraceListener]: {message}");
        }
        //Log information
        public void TraceInformation(string message, params object[] args)
        {
            Xamarin.Forms.DependencyService.Get<INativeLogger>().Info($"[MobileTraceListener]: {message}");
        }
    }
}
