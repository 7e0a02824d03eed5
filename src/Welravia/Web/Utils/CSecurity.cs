/*
 * Reads the SAML-asserted user from session state, yielding null if the entry is absent or of
 * another type.
 */
using System.Web;

namespace Welravia.Web.Utils
{
    public static class CSecurity
    {
        internal const string AssertionUserKey = "SamlAssertionUser";

        public static CSamlUser GetAssertionUser()
        {
            return HttpContext.Current.Session[AssertionUserKey] as CSamlUser;
        }
    }
}
