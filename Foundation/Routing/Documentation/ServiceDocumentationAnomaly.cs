/*
 * Lets an Anomaly be passed wherever IServiceDocumentation is expected. Every interface member is
 * implemented explicitly, so it is reachable only through an interface reference. None has an
 * initializer and the constructor is empty, so all seven read as null.
 */
using Foundation.Routing.Documentation;
using Foundation.Serialization;
using Foundation.ServiceModel;
using System.Runtime.CompilerServices;
using Foundation.Documentation;

namespace Foundation.Routing.Documentation
{
    [DataObject]
    public class ServiceDocumentationAnomaly : Anomaly, IServiceDocumentation
    {
        string IServiceDocumentation.Id { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string IServiceDocumentation.Title { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        string IServiceDocumentation.Description { [MethodImpl(MethodImplOptions.NoInlining)] get; }
        
        IApiPathCollection IServiceDocumentation.Paths { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        bool? IServiceDocumentation.IsProxy { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IOperationDocumentationCollection IServiceDocumentation.Operations { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        IDocumentSectionCollection IServiceDocumentation.Documentation { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ServiceDocumentationAnomaly() { }
    }
}
