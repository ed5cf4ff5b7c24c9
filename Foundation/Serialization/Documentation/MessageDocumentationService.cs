/*
 * Exposes message documentation over an API rooted at "api/documentation". It works from three
 * collaborators handed in at construction: a package load context, a serialization type resolver
 * and a documentation provider.
 */
namespace Foundation.Serialization.Documentation
{
    using Foundation.Net;
    using System.Net.Http;
    using Foundation.Routing;
    using Foundation.Http.Serialization;
    using System.Runtime.CompilerServices;
    using Foundation.Packaging;
    using Foundation.Services;
    using Foundation.Documentation;
    
    [Api("api/documentation")]
    public partial class MessageDocumentationService : IMessageDocumentationService
    {
        private IPackageLoadContext _packages;
        private ISerializationTypeResolver _serialization;
        private IDocumentationProvider _documentation;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MessageDocumentationService(IPackageLoadContext packages, ISerializationTypeResolver serialization, IDocumentationProvider docs)
        {
            // Assigned as given with no null checks, so a null argument is accepted here.
            Packages = packages; Serialization = serialization; Documentation = docs;
        }
        
        /// <summary>
        /// The setters are protected, so only this class or a subclass can replace a collaborator
        /// after construction; other callers can only read them.
        /// </summary>
        public IPackageLoadContext Packages { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        public ISerializationTypeResolver Serialization { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        public IDocumentationProvider Documentation { [MethodImpl(MethodImplOptions.NoInlining)] protected set; [MethodImpl(MethodImplOptions.NoInlining)] get; }
    }
}
