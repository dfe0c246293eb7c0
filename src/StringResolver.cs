// Stands in for the original build's hidden string table, which is not here. No hidden string is
// decoded: each id comes back as its own number (invariant culture), and that is its text.
using System.Globalization;

namespace CS_IFC_RD_Model_export
{
    internal static class StringResolver
    {
        public static string LookupString(int id)
        {
            return id.ToString(CultureInfo.InvariantCulture);
        }
    }
}
