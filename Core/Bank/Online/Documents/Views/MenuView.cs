/*
 * A ListView under the data root name "menu", inheriting all its properties and adding none.
 */
using System.Runtime.CompilerServices;
using Enterprise.Serialization;
using Bank.Online.Documents;

namespace Bank.Online.Documents.Views
{
    [DataRoot("menu")]
    public class MenuView : ListView
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MenuView()
        {
        }
    }
}
