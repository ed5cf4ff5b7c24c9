/*
 * Describes where routes are discovered from: hosts, packages, assemblies and controller types.
 * Only hosts and packages carry DataProperty attributes. RegisterTo splits the scope into several
 * scopes that each cover one assembly or one package, copies or shares this scope's hosts into
 * them, and hands the resulting RouteDiscoveryScopeCollection to its own RegisterTo for the actual
 * registration.
 */
using Foundation;
using Foundation.AppServer;
using Foundation.AppServer.Packaging;
using Foundation.Discovery;
using Foundation.Serialization;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Foundation.Routing
{
    [DataObject("route_discovery_scope")]
    public partial class RouteDiscoveryScope
    {

        private RouteUriCollection _hosts;
        private RoutePackageCollection _packages;
        private RouteAssemblyCollection _assemblies;
        private RouteTypeControllerCollection _types;

        [DataProperty("hosts")]
        public RouteUriCollection Hosts { get => this._hosts; set => this._hosts = value; }

        [DataProperty("packages")]
        public RoutePackageCollection Packages { get => this._packages; set => this._packages = value; }

        public RouteAssemblyCollection Assemblies { get => this._assemblies; set => this._assemblies = value; }
        public RouteTypeControllerCollection Types { get => this._types; set => this._types = value; }

        #region Methods

        public virtual void RegisterTo(IRouteRegistration registration, RouteUriCollection hosts = null)
        {
            // Builds one scope per package, each with an empty Hosts collection and only that
            // package.
            var package_scopes = this._ResolvePackageScopes(registration);
            var package_context = this._ResolvePackageLoadContext();

            // Both dependencies and the package load context are resolved before the discovery
            // load context that takes them.
            var dependencies = this._ResolveEnvironmentDependencies(registration);
            var discovery = this._ResolveDiscoveryLoadContext(package_context, dependencies);

            // With assemblies, the result is one scope per assembly, each carrying the shared
            // Types and no packages, followed by the package scopes. For example, two assemblies
            // and one package give three scopes, with the assemblies first.
            if (this.Assemblies != null)
            {
                var list = this.Assemblies
                    .Select(assembly =>
                    {

                        var scope = new RouteDiscoveryScope();
                        scope.Hosts = new RouteUriCollection();
                        scope.Packages = null;
                        scope.Assemblies = new RouteAssemblyCollection();
                        scope.Assemblies.Add(assembly);
                        scope.Types = this.Types;
                        return scope;

                    })
                    .ToList();

                list.AddRange(package_scopes);


                // Each split scope starts with its own empty Hosts, so after this loop every one
                // holds the same hosts as this scope. When Hosts is null they stay empty.
                if(this.Hosts!=null)
                {
                    list.ForEach(package_scope =>
                   {
                       this.Hosts.ForEach(host =>
                       {
                           package_scope.Hosts.Add(host);
                       });
                   });
                }

                package_scopes = new RouteDiscoveryScopeCollection(list);
            }
            else
            {
                // Without assemblies, each package scope is given this scope's Hosts collection
                // instance itself, which may be null, rather than a copy.
                package_scopes = new RouteDiscoveryScopeCollection(package_scopes);
                foreach (var package_scope in package_scopes)
                {
                    package_scope.Hosts = this.Hosts;
                }
                // Inserted at index 0 so it registers before the package scopes. It uses the
                // wildcard host "*", an empty assembly list, this scope's Types and all of this
                // scope's Packages.
                package_scopes.Insert(0, new RouteDiscoveryScope
                {
                    Assemblies = new RouteAssemblyCollection(),
                    Hosts = new RouteUriCollection
                    {
                        new RouteUri("*")
                    },
                    Packages = this.Packages,
                    Types = this.Types
                });
            }



            // The hosts argument passes through unchanged to the registration of every scope.
            package_scopes.RegisterTo(registration, hosts);
        }

        private RouteDiscoveryScopeCollection _ResolvePackageScopes(IRouteRegistration registration)
        {
            // A null Packages is treated as empty, giving an empty collection instead of an
            // exception.
            var result = (this.Packages ?? new RoutePackageCollection()).ToList()
                .Select(package =>
                {
                    var package_scope = new RouteDiscoveryScope();
                    package_scope.Hosts = new RouteUriCollection();
                    package_scope.Packages = new RoutePackageCollection();
                    package_scope.Packages.Add(package);
                    return package_scope;
                })
                .ToList();
            return new RouteDiscoveryScopeCollection(result);
        }
        #endregion


    }
}
