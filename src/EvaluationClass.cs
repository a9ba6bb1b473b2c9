namespace BulkSMSSender
{
    /// <summary>
    /// Filled at form load from the "email" value under the registry key "User Info".
    /// </summary>
    public static class EvaluationClass
    {
        public static string email;
    }
}
