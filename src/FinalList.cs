namespace BulkSMSSender
{
    /// <summary>
    /// Declares no members of its own.
    /// </summary>
    public class FinalList
    {
    }
}
