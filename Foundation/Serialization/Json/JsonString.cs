/*
 * Wraps a JSON text as an IJsonInput in a partial class, holding the text together with a position
 * and an optional block start.
 */
namespace Foundation.Serialization.Json
{
    using System;
    using System.Runtime.CompilerServices;
    
    public partial class JsonString : IJsonInput
    {
        private String _message;
        private Int32 _position;
        /// <summary>
        /// Nullable, so having no value stays distinct from an index of 0.
        /// </summary>
        private Nullable<Int32> _blockStart;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonString(String message)
        {
            // Stored as given, with no null or content check here.
            _message = message;
        }
        
        public Int32 Position { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        /// <summary>
        /// Nullable, so the absence of a character can be told apart from every real char,
        /// including '\0'.
        /// </summary>
        public Nullable<Char> Current { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StartBlock(Boolean includeCurrent)
        {
            
        }
    }
}
