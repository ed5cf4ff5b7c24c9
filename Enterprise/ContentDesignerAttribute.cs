using System;

namespace Enterprise
{
    /// <summary>
    /// ContentDesignerAttribute
    /// </summary>
    [AttributeUsage(AttributeTargets.Struct | AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = false, Inherited = false)]
    public class ContentDesignerAttribute : Attribute
    {
        #region Fields

        private string _name;
        private string _workspace;
        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get { return _name; }
            set { _name = value; } 
        }

        /// <summary>
        /// Gets or sets the workspace.
        /// </summary>
        /// <value>
        /// The workspace.
        /// </value>
        public string Workspace { get { return _workspace; }
            set { _workspace = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ContentDesignerAttribute" /> class.
        /// </summary>
        public ContentDesignerAttribute(string name, string workspace)
        {
            _name = name;
            _workspace = workspace;
        }

        #endregion

        #region Methods
        #endregion
    }
}
