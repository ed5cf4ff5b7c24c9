/*
 * Describes one package's routes as a serializable object: the package and its version, whether
 * controllers that are not listed are included, default controller settings, and the listed
 * controllers. Registering copies the given hosts into the controller defaults, so the defaults
 * keep those hosts afterwards. The one-argument overload passes no hosts.
 */
using Foundation;
using Foundation.AppServer;
using Foundation.AppServer.Packaging;
using Foundation.Discovery;
using Foundation.Serialization;
using System;

namespace Foundation.Routing
{
    [DataObject("route_package")]
    public class RoutePackage
    {
        #region Fields

        private string _package;
        private string _packageVersion;
        private Nullable<bool> _includeUndefinedControllers;
        private RouteControllerScope _controllerDefaults;
        private RoutePackageControllerCollection _controllers;
        #endregion

        #region Properties
        [DataProperty("package")]
        public string Package { get => this._package; set => this._package = value; }
        [DataProperty("package_version")]
        public string PackageVersion { get => this._packageVersion; set => this._packageVersion = value; }
        [DataProperty("include_undefined")]
        public Nullable<bool> IncludeUndefinedControllers { get => this._includeUndefinedControllers; set => this._includeUndefinedControllers = value; }
        [DataProperty("controller_defaults")]
        public RouteControllerScope ControllerDefaults { get => this._controllerDefaults; set => this._controllerDefaults = value; }
        [DataProperty("controllers")]
        public RoutePackageControllerCollection Controllers { get => this._controllers; set => this._controllers = value; }
        #endregion



        #region Methods
        public virtual void RegisterTo(IRouteRegistration registration)
        {
            // With null hosts, the defaults are left unchanged.
            this.RegisterTo(registration, null);
        }

        public virtual void RegisterTo(IRouteRegistration registration, RouteUriCollection hosts)
        {
            // Hosts are merged only when both the defaults and a host list exist; otherwise
            // nothing changes.
            if(this.ControllerDefaults!=null)
            {
                if(hosts!=null)
                {
                    hosts.ForEach(host =>
                    {
                        // Appends to the defaults' own host list, so a repeated call adds the same
                        // hosts again unless that collection rejects repeats.
                        this.ControllerDefaults.Hosts.Add(host);
                    });
                }
               
            }
        }
        #endregion
    }
}
