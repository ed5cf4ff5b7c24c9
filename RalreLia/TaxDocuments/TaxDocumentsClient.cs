/*
 * Declares part of an API client derived from ApiClientBase; this part adds only a constructor
 * that forwards an optional calling Page, null by default, to the base.
 */
using Bank.Online;
using Bank.Online.Foundation;
using RalreLia.Interfaces;
using RalreLia.Services;
using RalreLia.TaxDocuments.Models;
using RalreLia.BlockingPopupWindows;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RalreLia.TaxDocuments
{
    internal partial class TaxDocumentsClient : ApiClientBase
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public TaxDocumentsClient(Xamarin.Forms.Page caller = null) : base(caller)
        {
        }
    }
}
