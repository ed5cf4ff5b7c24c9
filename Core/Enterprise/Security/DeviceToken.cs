/*
 * Serializable device token under the root name "token". The class carries
 * PrimaryKey(DataValue.Local) and Value carries LocalKey, and DataText writes Value as the
 * element's text, while Expires and Verified go out as attributes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Enterprise.Serialization;

namespace Enterprise.Security
{
    [PrimaryKey(DataValue.Local)]
    [DataRoot("token")]
    [DataContract(Name = "DeviceToken", Namespace = "urn:enterprise:security")]
    public class DeviceToken
    {
        #region Public Constructors

        public DeviceToken() { }

        public DeviceToken(string value)
        {
            // Assigns through the virtual Value property, so a subclass override of its setter
            // runs here, before that subclass's constructor body.
            this.Value = value;
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// Both fields are nullable, so an unknown expiry or verification stays null.
        /// </summary>
        private DateTime? _Expires;

        private bool? _Verified;

        private string _value;

        #endregion

        #region Public Properties

        [DataAttribute("expires", DataSetType.Local)]
        [DataMember]
        public DateTime? Expires
        {
            get { return this._Expires; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._Expires = value; }
        }

        [DataAttribute("verified", DataSetType.Local)]
        [DataMember]
        public bool? Verified
        {
            get { return this._Verified; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._Verified = value; }
        }

        [LocalKey]
        [DataText("value", DataSetType.Local)]
        [DataMember]
        public virtual string Value
        {
            get { return this._value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._value = value; }
        }

        #endregion
    }
}
