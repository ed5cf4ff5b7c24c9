namespace Bank.Online.Documents.Cells
{
    /// <seealso cref="Bank.Online.Documents.DocumentComponent" />
    public abstract class CellBase : DocumentComponent
    {
    }
}
