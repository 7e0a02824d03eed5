/*
 * Base page that sends visitors who are not logged in to the forms login page during init, unless
 * CheckUser is cleared. It also offers redirect helpers. LoginFromCookies reads the SAML-asserted
 * user that CSecurity keeps in session state, not a cookie, and wraps it in a CLoginActionResult
 * that decides whether the user is known.
 */
using System;
using System.Web;
using System.Web.Profile;
using System.Web.Security;
using System.Web.UI;

using Welravia.Web.Utils;

namespace Welravia.Web.Base
{
    public class BasePage : Page
    {
        public BasePage()
        {
            // Checking is on by default, so a derived page must set CheckUser to false before
            // OnInit runs to allow anonymous access.
            CheckUser = true;
        }

        /// <summary>
        /// When set, a visitor who is not logged in is sent to the login page on init.
        /// </summary>
        public bool CheckUser { get; set; }

        protected ProfileBase Profile
        {
            get
            {
                return Context.Profile;
            }
        }

        protected HttpApplication ApplicationInstance
        {
            get
            {
                return Context.ApplicationInstance;
            }
        }

        public bool IsLoggedIn
        {
            get
            {
                return Request.IsAuthenticated;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            if (CheckUser && !IsLoggedIn)
            {
                FormsAuthentication.RedirectToLoginPage();
            }

            base.OnInit(e);
        }

        public void GoToURL(string url, bool endResponse)
        {
            Response.Redirect(url, endResponse);
        }

        public void GoToModuleMain()
        {
            // Passing true ends the response, so no code after this call runs in the current
            // request.
            GoToURL(FormsAuthentication.DefaultUrl, true);
        }

        public CLoginActionResult LoginFromCookies(bool createPersistentCookie)
        {
            return new CLoginActionResult(CSecurity.GetAssertionUser(), createPersistentCookie);
        }
    }
}
