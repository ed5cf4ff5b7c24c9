/*
 * Both overloads read the response body as a stream, deserialize it as TResponse with
 * DataSerializer.Default, and then branch on the status code. The stream is disposed once
 * deserialization ends, whichever branch returns. The first overload returns the deserialized
 * object for any status code. The second wraps a failed response's body in a new TAnomaly, which
 * is itself a TResponse.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Foundation.Serialization;
using Foundation.ServiceModel;

namespace Foundation.Http
{
    public static class HttpClientHelpers
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task<TResponse>   AwaitHttpResponseAsync < TResponse >( HttpResponseMessage response )
        {
            using (Stream responseStream = await response.Content.ReadAsStreamAsync())
            {
                // Deserialize Http response into object
                object restObject = DataSerializer.Default.Deserialize(typeof(TResponse), responseStream);

                // If Http response is OK...
                if (response.IsSuccessStatusCode)
                {
                    // ...return successful result
                    return (TResponse)restObject;
                }
                // Otherwise...
                else
                {
                    // ...return error
                    return (TResponse)restObject;
                }
            }
        }

        /// <summary>
        /// The constraint makes TAnomaly a TResponse, so it can be returned in place of the result,
        /// and new() lets it be created on failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public async static Task<TResponse>   AwaitHttpResponseAsync < TResponse, TAnomaly >( HttpResponseMessage response )
                                            where TAnomaly : TResponse, IAnomalyContainer, new()
        {
            // On failure the body is cast to IErrorReport, so a deserialized object that does not
            // implement it throws InvalidCastException.
            using (Stream responseStream = await response.Content.ReadAsStreamAsync())            
            {
                // Deserialize Http response into object
                object restObject = DataSerializer.Default.Deserialize(typeof(TResponse), responseStream );

                // If Http response is OK...
                if (response.IsSuccessStatusCode)
                {
                    // ...return successful result
                    return (TResponse)restObject;
                }
                // Otherwise...
                else
                {
                    // ...return error
                    return new TAnomaly { ErrorInfo = (IErrorReport)(restObject) };
                }
            }
        }
    }
}
