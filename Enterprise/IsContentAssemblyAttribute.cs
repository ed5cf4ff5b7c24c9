using System;

namespace Enterprise
{
    /// <summary>
    /// IsContentAssemblyAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false, Inherited = false)]
    public sealed class IsContentAssemblyAttribute : Attribute
    {

        #region Properties

        /// <summary>
        /// Gets or sets a value indicating whether this instance is content assembly.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is content assembly; otherwise, <c>false</c>.
        /// </value>
        public bool IsContentAssembly
        { get { return _containsContent; }
            set { _containsContent = value; }
        }
        #endregion

        #region Fields
        private bool _containsContent;
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="IsContentAssemblyAttribute" /> class.
        /// </summary>
        public IsContentAssemblyAttribute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IsContentAssemblyAttribute" /> class.
        /// </summary>
        /// <param name="containsContent">if set to <c>true</c> [contains content].</param>
        public IsContentAssemblyAttribute(bool containsContent)
        {
            _containsContent = containsContent;
        }
    }
}
