/*
 * Carries three strings that identify an account: Id, Nickname and AccountNumber. They sit under
 * the same keys FinancialAccount uses for those values ("id", "nickname", "number"), and the class
 * implements IFinancialAccountReference. Each property stores and returns its value unchanged, and
 * a new instance starts with all three null.
 */
using Enterprise.Serialization;
using System.Runtime.CompilerServices;

namespace Core.Consumer.Accounts
{
    [DataRoot]
    public partial class FinancialAccountReference
        : IFinancialAccountReference
    {
        private string _id;
        private string _nickname;
        private string _accountNumber;

        [DataProperty("id", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Id
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _id;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _id = value;
            }
        }
        [DataProperty("nickname", DataSetType.ObjectProperty, DataSetType.Request)]
        public string Nickname
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _nickname;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _nickname = value;
            }
        }
        /// <summary>
        /// Nothing ties this reference to a FinancialAccount instance. The three values are
        /// whatever the caller set and do not update when an account changes.
        /// </summary>
        [DataProperty("number", DataSetType.ObjectProperty, DataSetType.Request)]
        public string AccountNumber
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _accountNumber;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _accountNumber = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public FinancialAccountReference()
        {
        }
    }
}
