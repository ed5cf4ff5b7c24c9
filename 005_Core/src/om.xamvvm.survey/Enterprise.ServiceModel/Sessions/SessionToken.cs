using System;

namespace Enterprise.Security.Sessions
{
    public class SessionToken
    {
        #region Public Constructors

        public SessionToken() { }

        public SessionToken(string value)
        {
            this.Value = value;
        }

        #endregion

        #region Private Fields

        private DateTime? _Expires;

        private string _value;

        #endregion

        #region Public Properties

        public DateTime? Expires { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { } }

        public virtual string Value { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { } }

        #endregion
    }
}
