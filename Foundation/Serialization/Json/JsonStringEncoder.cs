/*
 * Implements IJsonStringEncoder with an Encode method that takes a TextWriter and a string, plus a
 * private static helper taking one character.
 */
namespace Foundation.Serialization.Json
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    
    public class JsonStringEncoder : IJsonStringEncoder
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Encode(TextWriter writer, String value)
        {
            
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AppendCharAsUnicodeJavaScript(TextWriter writer, Char c)
        {
            
        }
    }
}
