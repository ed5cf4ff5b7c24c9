/*
 * Declares static readonly string fields named after HTTP verbs. None has an initializer, so each
 * one reads as null here.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Http
{
    public static class HttpVerbs
    {
        public static readonly string Get;
        public static readonly string Post;
        public static readonly string Put;
        public static readonly string Delete;
        public static readonly string Patch;
        public static readonly string Head;
        public static readonly string Options; 
    }
}
