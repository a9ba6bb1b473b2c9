namespace Excel_Import
{
    /// <summary>
    /// Sits in the Excel_Import namespace, apart from the BulkSMSSender types.
    /// </summary>
    public class GetSheets
    {
    }
}
