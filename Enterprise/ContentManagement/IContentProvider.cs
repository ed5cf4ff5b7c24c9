/*
 * Provider contract: Initialize takes a domain and a configuration section name, Get maps a
 * ContentRequest to a ContentResponse, and Search maps a ContentSearchRequest to a
 * ContentSearchResponse.
 */
using System.Runtime.CompilerServices;

namespace Enterprise.ContentManagement
{
    public interface IContentProvider
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        void Initialize(string domain, string configSection);

        [MethodImpl(MethodImplOptions.NoInlining)]
        ContentResponse Get(ContentRequest request);

        [MethodImpl(MethodImplOptions.NoInlining)]
        ContentSearchResponse Search(ContentSearchRequest criteria);
    }
}
