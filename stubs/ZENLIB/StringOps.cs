// Stand-in for ZENLIB.StringOps of the maker's own library ZENLIB (not served): Base64Decode only.
using System;
using System.Text;

namespace ZENLIB
{
    public static class StringOps
    {
        // Base64 text (as a browser's btoa gives it, possibly passed through a query string) to UTF-8 text.
        public static string Base64Decode(string base64)
        {
            string s = base64.Trim().Replace(' ', '+').Replace('-', '+').Replace('_', '/');
            s = s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
            return Encoding.UTF8.GetString(Convert.FromBase64String(s));
        }
    }
}
