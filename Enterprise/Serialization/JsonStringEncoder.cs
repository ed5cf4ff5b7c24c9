using System.Text;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace Enterprise.Serialization {
    public partial class JsonStringEncoder : IJsonStringEncoder {

        // methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendCharAsUnicodeJavaScript(StringBuilder builder, char c) { builder.Append("\\u").Append(((int)c).ToString("x4")); }

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonStringEncoder() { }
    }
}
