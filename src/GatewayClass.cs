namespace BulkSMSSender
{
    public static class GatewayClass
    {
        /// <summary>
        /// Loaded at form load from the registry values delayinSMS, delayinTIME and defaultCode.
        /// </summary>
        public static int delayinsms;
        public static int delayintime;
        public static string Countrycode;
    }
}
