// Stand-in routing logic the first commit's route model calls but lacks: constraint checks, attribute registration, template matching, the table lookup and the processing of one request.
using Foundation.Discovery;
using Foundation.Routing.Constraints;
using Foundation.Routing.Events;
using Foundation.Routing.Tables;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Foundation.Routing.Constraints
{
    public partial class AlphaConstraint { public bool IsMatch(object value) => value is string s && s.Length > 0 && s.All(char.IsLetter); }
    public partial class AlphaNumericConstraint { public bool IsMatch(object value) => value is string s && s.Length > 0 && s.All(char.IsLetterOrDigit); }
    public partial class NumericStringConstraint { public bool IsMatch(object value) => value is string s && s.Length > 0 && s.All(char.IsDigit); }
    public partial class LengthConstraint { public bool IsMatch(object value) => value is string s && (_min == null || s.Length >= _min) && (_max == null || s.Length <= _max); }
    public partial class MinLengthConstraint { public bool IsMatch(object value) => value is string s && (_min == null || s.Length >= _min); }
    public partial class MaxLengthConstraint { public bool IsMatch(object value) => value is string s && (_max == null || s.Length <= _max); }
    public partial class MinConstraint { private decimal? _min; public bool IsMatch(object value) => RouteConstraints.TryNumber(value, out var d) && (_min == null || d >= _min); }
    public partial class MaxConstraint { private decimal? _max; public bool IsMatch(object value) => RouteConstraints.TryNumber(value, out var d) && (_max == null || d <= _max); }
    public partial class RangeConstraint { private decimal? _min; private decimal? _max; public bool IsMatch(object value) => RouteConstraints.TryNumber(value, out var d) && (_min == null || d >= _min) && (_max == null || d <= _max); }
    public partial class RegexConstraint { public bool IsMatch(object value) => value != null && _expression != null && _expression.IsMatch(Convert.ToString(value, CultureInfo.InvariantCulture)); }
    public partial class TypeConstraint
    {
        public bool IsMatch(object value)
        {
            if (_argType == null || _argType.IsInstanceOfType(value)) return true;
            try { Convert.ChangeType(value, Nullable.GetUnderlyingType(_argType) ?? _argType, CultureInfo.InvariantCulture); return true; }
            catch (Exception) { return false; }
        }
    }

    public static class RouteConstraints
    {
        public static EligibleConstraintDictionary Eligible { get; } = new EligibleConstraintDictionary
        {
            ["alpha"] = () => new AlphaConstraint(), ["alphanumeric"] = () => new AlphaNumericConstraint(), ["numeric"] = () => new NumericStringConstraint(),
            ["length"] = () => new LengthConstraint(), ["minlength"] = () => new MinLengthConstraint(), ["maxlength"] = () => new MaxLengthConstraint(),
            ["min"] = () => new MinConstraint(), ["max"] = () => new MaxConstraint(), ["range"] = () => new RangeConstraint(), ["regex"] = () => new RegexConstraint(),
        };

        internal static bool TryNumber(object value, out decimal number) => decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Number, CultureInfo.InvariantCulture, out number);

        // "name(arg1,arg2)" (regex: the whole text between the parentheses) → an initialised constraint
        public static IRouteParameterConstraint Create(string text)
        {
            var open = text.IndexOf('(');
            var name = open < 0 ? text : text.Substring(0, open);
            if (!Eligible.TryGetValue(name.ToLowerInvariant(), out var factory)) throw new ArgumentException($"Unknown route constraint '{name}'.", nameof(text));
            var constraint = factory();
            if (open >= 0 && constraint is ICommandInitialize init)
            {
                var args = text.Substring(open + 1, text.LastIndexOf(')') - open - 1);
                init.Initialize(constraint is RegexConstraint ? new List<object> { args } : args.Split(',').Select(x => (object)x.Trim()).ToList());
            }
            return constraint;
        }
    }
}

namespace Foundation.Routing
{
    public class RouteBehaviorUriCollection : List<IRouteBehaviorUri>, IRouteBehaviorUriCollection { }
    public class RouteBehaviorCollection : List<IRouteBehavior>, IRouteBehaviorCollection { }
    public class RouteParameterCollection : List<IRouteParameter>, IRouteParameterCollection { }
    public class RouteEntryConditionCollection : List<IRouteEntryCondition>, IRouteEntryConditionCollection { }
    public class RouteParameterConstraintCollection : List<IRouteParameterConstraint>, IRouteParameterConstraintCollection { }

    public class RouteRequest : IRouteRequest
    {
        public RouteRequest(string verb, string uri, IRequestContent content = null)
        {
            Verb = verb;
            Uri = new RouteUri(uri);
            Content = content;
        }
        public IRouteUri Uri { get; }
        public string Verb { get; }
        public IRequestHeaders Headers { get; set; }
        public IRequestContent Content { get; }
    }

    public class RouteResponse : IRouteResponse
    {
        public RouteResponseOutcome Outcome { get; set; }
        public object Content { get; set; }
    }

    public partial class RouteRegistration
    {
        public IRouteRegistration CreateSubRegistration() => new RouteRegistration(_register, _registerController) { Hosts = new RouteUriCollection(), Environment = _environment };
    }

    public partial class AttributeRouteRegistration
    {
        static AttributeRouteRegistration()
        {
            _taskGeneric = typeof(Task<>);
            _default = new AttributeRouteRegistration();
        }

        internal static bool IsTaskOfT(Type type) => type.IsGenericType && type.GetGenericTypeDefinition() == _taskGeneric;

        // the verb an entry stands for: its own, or the RouteVerbs field its "@webapi-<name>@" placeholder names
        private static string VerbOf(IRouteEntryDefinition entry)
        {
            if (entry.Verb != null) return entry.Verb;
            var m = Regex.Match(entry.Uri ?? "", "^@webapi-(\\w+)@$");
            return m.Success ? typeof(RouteVerbs).GetField(m.Groups[1].Value, BindingFlags.Public | BindingFlags.Static | BindingFlags.IgnoreCase)?.GetValue(null) as string : null;
        }

        private static string Join(string a, string b) => "/" + string.Join("/", new[] { a, b }.Where(x => !string.IsNullOrEmpty(x)).Select(x => x.Trim('/')).Where(x => x.Length > 0));

        protected virtual void RegisterAttributeRoutes(IRouteRegistration registration, Type type, RouteControllerScope packageScope, RouteControllerScope localScope)
        {
            var scope = localScope ?? packageScope;
            var bases = type.GetCustomAttributes<ApiAttribute>().Select(x => x.Uri).DefaultIfEmpty(scope?.Uri).ToList();
            var hosts = (IEnumerable<IRouteUri>)scope?.Hosts ?? registration.Hosts ?? Enumerable.Empty<IRouteUri>();
            var controller = new RouteController { Id = type.FullName, Name = type.Name, Controller = type, Priority = scope?.Priority, Events = registration.Environment?.Events, Behaviors = new RouteBehaviorCollection(), Constructor = new DependencyType(type) };
            foreach (var method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                var entries = method.GetCustomAttributes().OfType<IRouteEntryAttribute>().ToList();
                if (entries.Count == 0) continue;
                var uris = new RouteBehaviorUriCollection();
                foreach (var entry in entries)
                {
                    var definitions = entry is MultipleSchemeAttribute multiple ? multiple.Schemes.ToList()
                        : new List<IRouteEntryDefinition> { new RouteEntryDefinition { Scheme = ((ApiAttribute)entry).Scheme, Verb = ((ApiAttribute)entry).Verb } };
                    foreach (var definition in definitions)
                        foreach (var basePath in bases)
                        {
                            var own = new RouteUri(entry.Uri);
                            var at = own.Scheme != null ? own : definition.Uri != null && !definition.Uri.StartsWith("@") ? new RouteUri(definition.Uri) : null;
                            foreach (var host in hosts.DefaultIfEmpty(null))
                                uris.Add(new RouteBehaviorUri(own.Scheme != null ? own.Path : Join(basePath, entry.Uri), VerbOf(definition), entry.Priority == 0 ? definition.Priority : entry.Priority)
                                {
                                    Scheme = definition.Scheme ?? at?.Scheme ?? host?.Scheme,
                                    Host = at?.Host ?? host?.Host,
                                    Port = at?.Port ?? host?.Port,
                                });
                        }
                }
                var parameters = new RouteParameterCollection();
                foreach (var info in method.GetParameters())
                {
                    var name = info.GetCustomAttribute<ApiParameterAttribute>()?.Name ?? info.Name;
                    var constraints = new RouteParameterConstraintCollection();
                    var segment = uris.SelectMany(u => u.Path.Split('/')).FirstOrDefault(x => x.StartsWith("{" + name + ":") && x.EndsWith("}"));
                    if (segment != null)
                        foreach (var text in Regex.Split(segment.Substring(name.Length + 2, segment.Length - name.Length - 3), ":(?![^(]*\\))")) constraints.Add(RouteConstraints.Create(text));
                    parameters.Add(new RouteParameter { Name = name, ParameterInfo = info, Required = !info.IsOptional, Constraints = constraints });
                }
                var conditions = new RouteEntryConditionCollection();
                conditions.AddRange(type.GetCustomAttributes().Concat(method.GetCustomAttributes()).OfType<IRouteEntryCondition>());
                var behavior = new RouteBehavior { Id = type.FullName + "." + method.Name, Name = method.Name, Method = method, Hosts = uris, Parameters = parameters, Events = controller.Events, IsProxy = entries.Any(x => x.IsProxy), EntryCondtions = conditions };
                controller.AddBehavior(behavior);
                ((RouteBehaviorCollection)controller.Behaviors).Add(behavior);
                registration.RegisterRoute(behavior);
            }
            registration.RegisterController(controller);
        }
    }

    public partial class RouteBehavior
    {
        public IRouteBehavior OnRouteLoaded(IRouteReviewContext context) => this.TryBind(context.Request, out _) ? this : null;

        // matches the request against each uri of the behavior; on success, values holds the path's parameters
        internal bool TryBind(IRouteRequest request, out RequestProperties values)
        {
            values = null;
            var at = request.Uri;
            if (this.EntryCondtions != null && this.EntryCondtions.OfType<SecureConnectionAttribute>().Any(x => x.IsSecure) && at.Scheme != TransportSchemes.SecureHttp && at.Scheme != TransportSchemes.SecureWebSocket) return false;
            foreach (var uri in this.Hosts ?? new RouteBehaviorUriCollection())
            {
                if ((uri.Verb != null && !string.Equals(uri.Verb, request.Verb, StringComparison.OrdinalIgnoreCase))
                    || (uri.Scheme != null && !string.Equals(uri.Scheme, at.Scheme, StringComparison.OrdinalIgnoreCase))
                    || (uri.Host != null && !string.Equals(uri.Host, at.Host, StringComparison.OrdinalIgnoreCase))
                    || (uri.Port != null && uri.Port != at.Port)) continue;
                var pattern = uri.Path.Split('/');
                var path = (at.Path ?? "").Split('/');
                if (pattern.Length != path.Length) continue;
                var found = new Dictionary<string, object>();
                var match = true;
                for (var i = 0; match && i < pattern.Length; i++)
                {
                    var m = Regex.Match(pattern[i], "^\\{([^:}]+)(:.*)?\\}$");
                    if (!m.Success) { match = string.Equals(pattern[i], path[i], StringComparison.OrdinalIgnoreCase); continue; }
                    var value = System.Uri.UnescapeDataString(path[i]);
                    var parameter = this.Parameters?.FirstOrDefault(p => p.Name == m.Groups[1].Value);
                    match = parameter == null || parameter.Constraints.All(c => c.IsMatch(value));
                    found[m.Groups[1].Value] = value;
                }
                if (!match) continue;
                values = new RequestProperties { _dictionary = found };
                return true;
            }
            return false;
        }

        internal object[] BindArguments(IRequestProperties values, IRequestContent content)
        {
            return this.Parameters.Select(p =>
            {
                object raw = null;
                if (values != null && values.IsDictionary && ((RequestProperties)values)._dictionary.TryGetValue(p.Name, out var v)) raw = v;
                else if (content != null && content.IsDictionary && ((RequestProperties)content)._dictionary.TryGetValue(p.Name, out var c)) raw = c;
                var type = p.ParameterInfo.ParameterType;
                if (raw == null)
                {
                    if (p.Required) throw new ArgumentException($"The parameter '{p.Name}' is required.", p.Name);
                    return p.ParameterInfo.HasDefaultValue ? p.ParameterInfo.DefaultValue : (type.IsValueType ? Activator.CreateInstance(type) : null);
                }
                return type.IsInstanceOfType(raw) ? raw : Convert.ChangeType(raw, Nullable.GetUnderlyingType(type) ?? type, CultureInfo.InvariantCulture);
            }).ToArray();
        }
    }

    public partial class RouteProcessor
    {
        public async Task<IRouteProcessorContext> ProcessAsync(IRouteRequest request)
        {
            var context = new RouteProcessorContext { Processor = this, Environment = _environment, Request = request, Response = new RouteResponse(), Started = DateTime.UtcNow };
            context.Dependencies = new RouteProcessorDependencies(context);
            var events = new RouteEventContext(context);
            var hooks = _environment.Events;
            context.SetupAsyncLocals();
            try
            {
                (hooks as IOnRouteStarting)?.OnRouteStarting(events);
                if (context.WasHalted) return context;
                var review = new RouteReviewContext { Environment = _environment, Request = request, Response = context.Response, Dependencies = context.Dependencies };
                var found = (_environment.Routes as SchemeRouteTable)?.Find(review);
                context.Behavior = found?.Behavior;
                context.AdditionalContent = found?.AdditionalContent;
                if (context.Behavior == null)
                {
                    context.Response.Outcome = RouteResponseOutcome.NotFound;
                    return context;
                }
                (hooks as IOnRouteDiscovered)?.OnRouteDiscovered(events);
                if (context.WasHalted) return context;
                var behavior = (RouteBehavior)context.Behavior;
                context.ControllerInstance = ((RouteController)behavior.Controller).Constructor.InjectInstance(new DependencyLoadContext { Container = context.Dependencies });
                if (request.Content != null && !request.Content.HasLoaded) await request.Content.LoadAsync();
                var args = behavior.BindArguments(context.AdditionalContent, request.Content);
                (hooks as IOnActionExecuting)?.OnActionExecuting(events);
                if (context.WasHalted) return context;
                var result = behavior.Method.Invoke(context.ControllerInstance, args);
                if (result is Task task)
                {
                    await task;
                    result = AttributeRouteRegistration.IsTaskOfT(behavior.Method.ReturnType) ? behavior.Method.ReturnType.GetProperty("Result").GetValue(task) : null;
                }
                context.Response.Content = result;
                (hooks as IOnActionExecuted)?.OnActionExecuted(events);
                (hooks as IOnRenderExecuting)?.OnRenderExecuting(events);
                context.Response.Outcome = RouteResponseOutcome.Completed;
                (hooks as IOnRenderExecuted)?.OnRenderExecuted(events);
            }
            catch (Exception exception)
            {
                context.ExceptionRaised = exception is TargetInvocationException { InnerException: not null } ? exception.InnerException : exception;
                context.IsFaulted = true;
                context.Response.Outcome = RouteResponseOutcome.Faulted;
                (hooks as IOnRouteException)?.OnRouteException(events);
            }
            finally
            {
                this.Close(context);
            }
            return context;
        }
    }
}

namespace Foundation.Routing.Tables
{
    // the route table over the scheme → host → port → path tables (RouteTable.cs is another version)
    public class SchemeRouteTable : IRouteTable
    {
        private readonly RouteSchemeTable _unspecified = new RouteSchemeTable(null);
        private readonly Dictionary<string, RouteSchemeTable> _schemes = new Dictionary<string, RouteSchemeTable>(StringComparer.OrdinalIgnoreCase);

        public SchemeRouteTable(IRouteEnvironment environment) => Environment = environment;

        public IRouteEnvironment Environment { get; }

        public List<IRouteController> Controllers { get; } = new List<IRouteController>();

        public IRouteRegistration CreateRegistration() => new RouteRegistration(Register, Controllers.Add) { Hosts = new RouteUriCollection(), Environment = Environment };

        public void Register(IRouteBehavior route)
        {
            foreach (var uri in route.Hosts)
            {
                var table = _unspecified;
                if (uri.Scheme != null && !_schemes.TryGetValue(uri.Scheme, out table)) _schemes[uri.Scheme] = table = new RouteSchemeTable(uri.Scheme);
                table.RegisterRoute(uri, route);
            }
        }

        public IRouteTableResponse Find(IRouteReviewContext context)
        {
            var tables = new List<RouteSchemeTable>();
            if (context.Request.Uri.Scheme != null && _schemes.TryGetValue(context.Request.Uri.Scheme, out var scheme)) tables.Add(scheme);
            tables.Add(_unspecified);
            foreach (var pending in tables.SelectMany(t => t.EnumeratePendingRoutes(context)))
                if (pending.Behavior is RouteBehavior behavior && behavior.TryBind(context.Request, out var values))
                    return new RouteTableResponse { Behavior = behavior, AdditionalContent = values };
            return null;
        }
    }
}
