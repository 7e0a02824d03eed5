/*
 * Classifies a SAML-asserted user once, at construction. No user gives SignedOut, a known name
 * gives OK, and an unknown name gives NotFoundNotExistsChildShouldCreate, the case in which
 * CUserManager adds the user. The result can then set or clear the forms authentication cookie.
 */
using System.Web.Security;

namespace Welravia.Web.Utils
{
    public enum enCLoginActionResultType
    {
        OK,
        /// <summary>
        /// The constructor never produces NotFoundOK.
        /// </summary>
        NotFoundOK,
        NotFoundNotExistsChildShouldCreate,
        SignedOut
    }

    public class CLoginActionResult
    {
        private readonly bool createPersistentCookie;

        public CLoginActionResult(CSamlUser user, bool createPersistentCookie)
        {
            this.createPersistentCookie = createPersistentCookie;
            User = user;

            if (null == user)
            {
                ResultType = enCLoginActionResultType.SignedOut;
            }
            else
            {
                // ResultType is fixed here, so adding the user to CUserManager later does not
                // change it to OK.
                ResultType = CAppManager.ProjectHandler.UserManager.Exists(user.Name) ? enCLoginActionResultType.OK : enCLoginActionResultType.NotFoundNotExistsChildShouldCreate;
            }
        }

        public CSamlUser User { get; private set; }

        public enCLoginActionResultType ResultType { get; private set; }

        public void PersistAuthCookie()
        {
            // User is null for SignedOut results, so call this only for the other types.
            FormsAuthentication.SetAuthCookie(User.Name, createPersistentCookie);
        }

        public static void ExpireAuthCookie()
        {
            FormsAuthentication.SignOut();
        }
    }
}
