/*
 * Holds one service option for a selectable list, with two checkmark flags that SetCheckMark
 * always sets opposite to each other: the selected mark when the given name matches this item's
 * name ignoring case, the plain mark otherwise.
 */
using System;
using RalreLia.Resources;

using Xamarin.Forms;
using Prism.Navigation;
using Bank.Online.WesternUnion;

namespace RalreLia.WesternUnion.ViewModels
{
    public class ServiceTypes
    {

        public ServiceTypes()
        {

        }

        Bank.Online.WesternUnion.ServiceOffering _ServiceOffering;

        bool _IsCheckmarkVisible;
        bool _IsSelectedCheckmarkVisible;

        
        public string ServiceTypeName
        {
            get;
        }

        public decimal ServiceTypeFee
        {
            get;
        }

        public Bank.Online.WesternUnion.ServiceOffering ServiceOffering
        {
            get { return _ServiceOffering; }
            set
            {
                _ServiceOffering = value;
            }
        }

        public bool IsCheckmarkVisible
        {
            get { return _IsCheckmarkVisible; }
            set
            {
                _IsCheckmarkVisible = value;
            }
        }

        public bool IsSelectedCheckmarkVisible
        {
            get { return _IsSelectedCheckmarkVisible; }
            set
            {
                _IsSelectedCheckmarkVisible = value;
            }
        }

        /// <summary>
        /// A null serviceType throws NullReferenceException at ToLower. A null ServiceTypeName
        /// makes the ?. result null, so the match is false and only IsCheckmarkVisible is set. For
        /// example, "Express" against "express" sets only IsSelectedCheckmarkVisible.
        /// </summary>
        public void SetCheckMark(string serviceType)
        {
            IsSelectedCheckmarkVisible = serviceType.ToLower() == ServiceTypeName?.ToLower();
            
            IsCheckmarkVisible = serviceType.ToLower() != ServiceTypeName?.ToLower();
            
        }
    }
}
