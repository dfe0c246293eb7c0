namespace cs_net_lib
{
    public static class Constants
    {
        /// <summary>The program's version text, from its assembly.</summary>
        public static string GetProtectedVersion()
        {
            return typeof(Constants).Assembly.GetName().Version.ToString();
        }
    }
}
