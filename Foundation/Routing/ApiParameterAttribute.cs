using System;
using System.Runtime.CompilerServices;
using Foundation;

namespace Foundation.Routing
{

    [AttributeUsage(AttributeTargets.Parameter, AllowMultiple = true, Inherited = false)]
    public class ApiParameterAttribute : Attribute
    {
        // Parameter name
        private string _name;

        // Constructs a new parameter attribute
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApiParameterAttribute()
        {

        }

        // Constructs a new named parameter attribute
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ApiParameterAttribute(string name)
        {
            Name = name;
        }

        // Parameter name
        public string Name
        {
            get => _name;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _name = value;
        }

        // If this is required
        public bool Required
        {
            get => _required;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _required = value;
        }

        // Backing Fields
        private bool _required;
    }
}
