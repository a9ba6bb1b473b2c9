namespace BulkSMSSender
{
    using Microsoft.Win32;

    public static class GlobalRegistry
    {
        /// <summary>
        /// Opens HKEY_CURRENT_USER\Software\Bulk SMS Sender for writing, creating it when missing.
        /// The caller closes the key.
        /// </summary>
        public static RegistryKey OpenRegistry()
        {
            return Registry.CurrentUser.CreateSubKey(@"Software\Bulk SMS Sender");
        }
    }
}
