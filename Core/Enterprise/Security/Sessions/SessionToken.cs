/*
 * Holds a session token value and an optional expiry, with no serialization attributes, unlike
 * DeviceToken.
 */
using System;

namespace Enterprise.Security.Sessions
{
    public class SessionToken
    {
        #region Public Constructors

        public SessionToken() { }

        public SessionToken(string value)
        {
            // Sets Value through its virtual setter, so a subclass override runs during
            // construction.
            this.Value = value;
        }

        #endregion

        #region Private Fields

        /// <summary>
        /// A null expiry means none was set.
        /// </summary>
        private DateTime? _Expires;

        private string _value;

        #endregion

        #region Public Properties

        public DateTime? Expires { get { return this._Expires; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { this._Expires = value; } }

        public virtual string Value { get { return this._value; } [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { this._value = value; } }

        #endregion
    }
}
