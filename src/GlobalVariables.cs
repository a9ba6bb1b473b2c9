namespace BulkSMSSender
{
    using System.Collections.Generic;

    public static class GlobalVariables
    {
        public static bool AutoDetect;
        public static bool DelaySMsCheck;
        public static bool IsBusy;
        public static bool IsRegistered;
        /// <summary>
        /// Filled at form load from the "blockednumbers" registry key, without empty or repeated
        /// values.
        /// </summary>
        public static List<string> BlockedNumbers;
    }
}
