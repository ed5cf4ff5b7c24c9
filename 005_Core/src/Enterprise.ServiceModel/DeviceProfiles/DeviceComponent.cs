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

        private DeviceSupportLifecycle _SupportLifecycle;

        private bool? _IgnoreTrackingOptOut;

        #endregion

        public static DeviceComponent Empty { [MethodImpl(MethodImplOptions.NoInlining)] get; }

        #region Public Properties

        [DataAttribute("name", DataSetType.Local)]
        [DataMember]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("version", DataSetType.Local)]
        [DataMember]
        public string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("interfaceStyle", DataSetType.Local)]
        [DataMember]
        public string InterfaceStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("support", DataSetType.Local)]
        [DataMember]
        public DeviceSupportLifecycle SupportLifecycle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        [DataAttribute("ignore_tracking_opt_out", DataSetType.Local)]
        [DataMember]
        public bool? IgnoreTrackingOptOut
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }

        #endregion
    }
}
