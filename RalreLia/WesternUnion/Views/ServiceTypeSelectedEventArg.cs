/*
 * EventArgs subclass holding one ServiceTypes value: the constructor stores it, and the
 * SelectedServiceType setter later overwrites that same field.
 */
using System;
using RalreLia.WesternUnion.ViewModels;

namespace RalreLia.WesternUnion.Views
{
    public class ServiceTypeSelectedEventArg : EventArgs
    {
        private ServiceTypes val;
        public ServiceTypeSelectedEventArg(ServiceTypes selected)
        {
            val = selected;
        }

        public ServiceTypes SelectedServiceType
        {
            set { val = value; }
        }

    }
}
