// Routing documentation contracts: written from ServiceDocumentation, OperationDocumentation, ArgumentDocumentation, ApiPath and their collections; and what ApiDocumentationService lacks to describe the registered controllers.
using Foundation.Documentation;
using Foundation.Routing.Tables;
using Foundation.Serialization.Documentation;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System;

namespace Foundation.Routing.Documentation
{
    public interface IApiPath
    {
        string Scheme { get; }
        string Host { get; }
        int? Port { get; }
        string Path { get; }
        string Verb { get; }
    }

    public interface IApiPathCollection : IList<IApiPath> { }
    public interface IArgumentDocumentationCollection : IList<IArgumentDocumentation> { }
    public interface IOperationDocumentationCollection : IList<IOperationDocumentation> { }
    public interface IServiceDocumentationCollection : IList<IServiceDocumentation> { }

    public interface IArgumentDocumentation
    {
        string Name { get; }
        IMessageDefinitionReference Definition { get; }
        bool Required { get; }
        bool Patchable { get; }
        string Title { get; }
        string Description { get; }
        object ExampleValue { get; }
        IDocumentAttributeCollection Attributes { get; }
        IDocumentSectionCollection Sections { get; }
    }

    public interface IOperationDocumentation
    {
        string Id { get; }
        string Title { get; }
        string Description { get; }
        IApiPathCollection Paths { get; }
        bool? IsProxy { get; }
        IMessageDefinitionReference ResponseDefinition { get; }
        IArgumentDocumentationCollection Arguments { get; }
        IDocumentSectionCollection Documentation { get; }
    }

    public interface IServiceDocumentation
    {
        string Id { get; }
        string Title { get; }
        string Description { get; }
        IApiPathCollection Paths { get; }
        bool? IsProxy { get; }
        IOperationDocumentationCollection Operations { get; }
        IDocumentSectionCollection Documentation { get; }
    }

    public interface IApiDocumentationService : IMessageDocumentationService
    {
        IRouteEnvironment Environment { get; }
        ServiceDocumentationCollection GetServices();
    }
}

namespace Foundation.Routing.Documentation
{
    public partial class ApiDocumentationService
    {
        public ApiDocumentationService(IRouteEnvironment environment)
            : base(environment.Packages, environment.Serialization, environment.Documentation) => Environment = environment;

        public List<IRouteController> Controllers { get; set; }

        [ApiRead]
        public ServiceDocumentationCollection GetServices()
        {
            var result = new ServiceDocumentationCollection();
            foreach (var controller in Controllers ?? (Environment?.Routes as SchemeRouteTable)?.Controllers ?? new List<IRouteController>())
            {
                var service = new ServiceDocumentation { Id = controller.Id, Title = controller.Name, IsProxy = controller.IsProxy, Operations = new OperationDocumentationCollection() };
                AppendOperations(service, controller);
                service.Paths = new ApiPathCollection(service.Operations.SelectMany(x => x.Paths));
                result.Add(service);
            }
            return result;
        }

        private void AppendOperationsTo(ServiceDocumentation service, IRouteController controller)
        {
            foreach (var behavior in controller.Behaviors)
            {
                var returns = behavior.Method.ReturnType;
                if (AttributeRouteRegistration.IsTaskOfT(returns)) returns = returns.GetGenericArguments()[0];
                service.Operations.Add(new OperationDocumentation
                {
                    Id = behavior.Id,
                    Title = behavior.Name,
                    IsProxy = behavior.IsProxy,
                    Paths = new ApiPathCollection(behavior.Hosts.Select(u => (IApiPath)new ApiPath { Scheme = u.Scheme, Host = u.Host, Port = u.Port, Path = u.Path, Verb = u.Verb })),
                    ResponseDefinition = returns == typeof(void) || returns == typeof(Task) ? null : Reference(returns),
                    Arguments = new ArgumentDocumentationCollection(behavior.Parameters.Select(p => (IArgumentDocumentation)new ArgumentDocumentation { Name = p.Name, Required = p.Required, Definition = Reference(p.ParameterInfo.ParameterType) })),
                });
            }
        }
    }
}
