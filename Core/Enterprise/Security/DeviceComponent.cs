/*
 * Serializable record for one reported device component, written under the root name "component"
 * with each value as a DataAttribute and a DataMember. It holds a name and version, an interface
 * style string, a DeviceSupportLifecycle value and an optional tracking flag. It has no logic
 * beyond storing and returning them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security
{
    /// <summary>
    /// Represents a reported device component.
    /// Examples: manufacturer, model, device, operating system.
    /// </summary>
    [DataRoot("component")]
    [DataContract(Name = "DeviceComponent", Namespace = "urn:enterprise:security")]
    public class DeviceComponent
    {
        #region Private Fields

        private string _Name;

        private string _Version;

        private string _InterfaceStyle;

        /// <summary>
        /// Holds a DeviceSupportLifecycle, serialized under the attribute name "support" rather
        /// than under the property's own name.
        /// </summary>
        private DeviceSupportLifecycle _SupportLifecycle;

        /// <summary>
        /// Nullable, so besides true and false it stays null when the component never set it.
        /// </summary>
        private bool? _IgnoreTrackingOptOut;

        #endregion

        public static DeviceComponent Empty { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        #region Public Properties

        [DataAttribute("name", DataSetType.Local)]
        [DataMember]
        public string Name
        {
            get { return _Name; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Name = value; }
        }

        /// <summary>
        /// Version is kept as a free-form string, so no ordering or parsing is applied to it here.
        /// </summary>
        [DataAttribute("version", DataSetType.Local)]
        [DataMember]
        public string Version
        {
            get { return _Version; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _Version = value; }
        }

        [DataAttribute("interfaceStyle", DataSetType.Local)]
        [DataMember]
        public string InterfaceStyle
        {
            get { return _InterfaceStyle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _InterfaceStyle = value; }
        }

        [DataAttribute("support", DataSetType.Local)]
        [DataMember]
        public DeviceSupportLifecycle SupportLifecycle
        {
            get { return _SupportLifecycle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _SupportLifecycle = value; }
        }

        [DataAttribute("ignore_tracking_opt_out", DataSetType.Local)]
        [DataMember]
        public bool? IgnoreTrackingOptOut
        {
            get { return _IgnoreTrackingOptOut; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { _IgnoreTrackingOptOut = value; }
        }

        #endregion
    }
}
