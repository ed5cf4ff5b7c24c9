using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public class JsonStringEncoder : IJsonStringEncoder {

        // methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendCharAsUnicodeJavaScript(StringBuilder builder, char c) {}

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStringEncoder() { }
    }
}
