/*
 * Declares HttpResponseCodes as a static class with no members.
 */
using System.Runtime.CompilerServices;

namespace Foundation.Http
{
    public static class HttpResponseCodes
    { }
}
