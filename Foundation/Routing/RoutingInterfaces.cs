// Routing contracts: written from the implementing classes (RouteController, RouteBehavior, RouteEnvironment, ...) and their callers.
using Foundation.Configuration;
using Foundation.Discovery;
using Foundation.Documentation;
using Foundation.Localization;
using Foundation.Packaging;
using Foundation.Reflection;
using Foundation.Routing.Events;
using Foundation.Routing.Tables;
using Foundation.Serialization;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;

namespace Foundation.Routing
{
    public interface IRouteUri
    {
        string Scheme { get; }
        string Host { get; }
        int? Port { get; }
        string Path { get; }
        int? Priority { get; }
    }

    public interface IRouteBehaviorUri : IRouteUri
    {
        string Verb { get; }
    }

    public interface IRouteUriCollection : IList<IRouteUri> { }
    public interface IRouteBehaviorUriCollection : IList<IRouteBehaviorUri> { }
    public interface IRouteBehaviorCollection : IReadOnlyList<IRouteBehavior> { }
    public interface IRouteEntryConditionCollection : IList<IRouteEntryCondition> { }
    public interface IRouteParameterCollection : IList<IRouteParameter> { }
    public interface IRouteParameterConstraintCollection : IList<IRouteParameterConstraint> { }
    public interface IRouteAttributes : IReadOnlyList<Attribute> { }

    public interface IRouteEntryAttribute
    {
        string Uri { get; }
        int Priority { get; }
        bool IsProxy { get; }
    }

    public interface IRouteEntryCondition
    {
        bool IsSecure { get; }
    }

    public interface IRouteEntryDefinition
    {
        string Scheme { get; set; }
        string Verb { get; set; }
        string Uri { get; set; }
        int? Priority { get; set; }
        bool? IsProxy { get; set; }
    }

    public interface IRouteParameterConstraint
    {
        bool IsMatch(object value);
    }

    public interface IRouteParameter
    {
        string Name { get; }
        ParameterInfo ParameterInfo { get; }
        bool Required { get; }
        IRouteParameterConstraintCollection Constraints { get; }
        IRouteAttributes Attributes { get; }
        ITypeMap ParameterType { get; }
    }

    public interface IRouteParameterReview
    {
        bool IsRoutable { get; }
        int ParametersHit { get; }
        int PropertiesReviewed { get; }
        int PropertiesHit { get; }
    }

    public interface IRouteController
    {
        string Id { get; }
        string Name { get; }
        IRouteUriCollection Hosts { get; }
        int? Priority { get; }
        bool? IsProxy { get; }
        Type Controller { get; }
        IRouteEntryConditionCollection EntryCondtions { get; }
        IRouteAttributes Attributes { get; }
        IDependencySource Dependencies { get; }
        IRouteEvents Events { get; }
        IRouteBehaviorCollection Behaviors { get; }
        void Finalize(IRouteProcessorContext context);
    }

    public interface IRouteBehavior
    {
        string Id { get; }
        string Name { get; }
        IRouteBehaviorUriCollection Hosts { get; }
        bool? IsProxy { get; }
        IRouteController Controller { get; set; }
        MethodInfo Method { get; }
        ITypeMap ReturnTypeMap { get; }
        IRouteEntryConditionCollection EntryCondtions { get; }
        IRouteParameterCollection Parameters { get; }
        IRouteAttributes Attributes { get; }
        IDependencySource Dependencies { get; }
        IRouteEvents Events { get; }
        void Finalize(IRouteProcessorContext context);
        IRouteBehavior OnRouteLoaded(IRouteReviewContext context);
    }

    public interface IRouteEnvironment
    {
        IConfigurationManager Configuration { get; set; }
        IRouteTable Routes { get; set; }
        IPackageLoadContext Packages { get; set; }
        IDiscoveryLoadContext Discovery { get; set; }
        ISerializationTypeResolver Serialization { get; set; }
        IDocumentationProvider Documentation { get; set; }
        IResourceCatalog Resources { get; set; }
        IDependencySource Dependencies { get; set; }
        IRouteEvents Events { get; set; }
        void Finalize(IRouteProcessorContext context);
    }

    public interface IRouteRegistration
    {
        RouteUriCollection Hosts { get; }
        IRouteEnvironment Environment { get; }
        void RegisterRoute(IRouteBehavior route);
        void RegisterController(IRouteController controller);
        IRouteRegistration CreateSubRegistration();
    }

    public interface IRequestProperties
    {
        object this[int index] { get; }
        object this[string path, int pathStart = 0] { get; }
        bool IsValue { get; }
        bool IsDictionary { get; }
        bool IsCollection { get; }
        int Count { get; }
    }

    public interface IRequestContentSourceCollection : IList<IRequestContentSource> { }

    public interface IRouteRequest
    {
        IRouteUri Uri { get; }
        string Verb { get; }
        IRequestHeaders Headers { get; }
        IRequestContent Content { get; }
    }

    public interface IRouteResponse
    {
        RouteResponseOutcome Outcome { get; set; }
        object Content { get; set; }
    }

    public interface IRouteReviewContext
    {
        IRouteEnvironment Environment { get; }
        IRouteRequest Request { get; }
        IRouteResponse Response { get; }
        IDependencySource Dependencies { get; }
    }

    public interface IRouteProcessor
    {
        IRouteEnvironment Environment { get; }
    }

    public interface IRouteProcessorContext
    {
        bool IsFaulted { get; }
        bool WasHalted { get; }
        DateTime Started { get; }
        DateTime? Finished { get; }
        IRouteProcessor Processor { get; }
        IRouteEnvironment Environment { get; }
        IRouteRequest Request { get; }
        IRouteResponse Response { get; }
        IDependencyManager Dependencies { get; }
        Exception ExceptionRaised { get; }
        IRouteBehavior Behavior { get; }
        IRequestProperties AdditionalContent { get; }
        object ControllerInstance { get; }
        void Halt();
    }
}

namespace Foundation.Routing.Events
{
    public interface IRouteEventContext
    {
        IRouteEnvironment Environment { get; }
        IRouteRequest Request { get; }
        IRouteResponse Response { get; }
        IDependencyManager Dependencies { get; }
        bool IsFaulted { get; set; }
        Exception ExceptionRaised { get; set; }
        IRouteBehavior Behavior { get; set; }
        IRequestProperties AdditionalContent { get; set; }
        object ControllerInstance { get; set; }
        bool WasHalted { get; }
        void Halt();
    }

    public interface IRouteEvents
    {
        bool IsLocked { get; }
        void Register(object instance);
        Task OnFinalize(IRouteProcessorContext context);
    }

    public interface IOnRouteStarting { void OnRouteStarting(IRouteEventContext context); }
    public interface IOnRouteDiscovered { void OnRouteDiscovered(IRouteEventContext context); }
    public interface IOnActionExecuting { void OnActionExecuting(IRouteEventContext context); }
    public interface IOnActionExecuted { void OnActionExecuted(IRouteEventContext context); }
    public interface IOnRenderExecuting { void OnRenderExecuting(IRouteEventContext context); }
    public interface IOnRenderExecuted { void OnRenderExecuted(IRouteEventContext context); }
    public interface IOnRouteException { void OnRouteException(IRouteEventContext context); }
}

namespace Foundation.Routing.Tables
{
    public interface IRouteTableResponse
    {
        IRouteBehavior Behavior { get; }
        IRequestProperties AdditionalContent { get; }
    }

    public interface IRouteTable
    {
        IRouteEnvironment Environment { get; }
    }
}

namespace Foundation.Routing.Performance
{
    public interface IApiPerformanceService
    {
        IRouteEnvironment Environment { get; }
    }
}
