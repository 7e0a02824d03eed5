/*
 * Static helpers that coerce any object to a string or int and HTML-encode strings for output.
 */
using System.Web;

namespace Welravia.Library.Utils
{
    public static class CLibraryUtils
    {
        public static int ForceInt(object value, int defaultValue)
        {
            int result;
            // Null becomes an empty string, which fails parsing, so ForceInt(null, 5) returns 5,
            // as do "abc" and values outside int range.
            return int.TryParse(ForceString(value), out result) ? result : defaultValue;
        }

        public static string ForceString(object value)
        {
            return (null == value) ? "" : value.ToString();
        }

        public static string HtmlEncode(this string value)
        {
            return HttpUtility.HtmlEncode(value);
        }
    }
}
