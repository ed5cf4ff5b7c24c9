 
/*
 * Wraps a T with a flag that records whether a value was supplied, so a supplied default(T) can be
 * told apart from no value at all.
 */
namespace Core.Consumer
{
    public struct Optional<T>
    {
        private T _value;
        private bool _hasValue;
        public Optional(T value)
        {
            this._value = value;
            this._hasValue = true;
        }
        private Optional(bool value)
        {
            this._value = default(T);
            this._hasValue = value;
        }

        /// <summary>
        /// Undefined and Default both hold default(T) and differ only in HasValue, false here and
        /// true for Default. default(Optional&lt;T&gt;) has both fields zeroed, so it reads the
        /// same as Undefined.
        /// </summary>
        public static Optional<T> Undefined { get { return new Optional<T>(false); } }
        public static Optional<T> Default { get { return new Optional<T>(default(T)); } }
        public bool HasValue { get { return this._hasValue; } }
        /// <summary>
        /// Returns default(T) instead of throwing when HasValue is false.
        /// </summary>
        public T Value { get { return this._value; } }
    }
}
