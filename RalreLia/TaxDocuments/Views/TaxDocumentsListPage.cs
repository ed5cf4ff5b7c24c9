// Tax Documents (the first commit's page binds members its view model lacks): the tax forms by year and account; one opens as a PDF.
namespace RalreLia.TaxDocuments.Views
{
    public class TaxDocumentsListPage : Statements.Views.StatementsPage
    {
        public TaxDocumentsListPage() { Title = "Tax Documents"; }

        protected override bool TaxForms => true;
    }
}
