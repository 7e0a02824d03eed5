/*
 * Authentication entry page that picks one of three paths from the query string. With mode=idp and
 * SAML enabled, it redirects to an identity provider URL. With IsDebug=1, it shows the assertion
 * user. Otherwise it may try a cookie login for a visitor who is not logged in; when SAML is
 * enabled, it then keeps or expires the auth cookie and signs out of SAML. The non-debug paths end
 * in GoToModuleMain unless the redirect happens.
 */
using System;

using Welravia.Library.Utils;
using Welravia.Web.Base;
using Welravia.Web.Utils;


public partial class auth : BasePage
{
    protected new System.Web.Profile.DefaultProfile Profile
    {
        get
        {
            return (System.Web.Profile.DefaultProfile)base.Profile;
        }
    }
    protected new ASP.global_asax ApplicationInstance
    {
        get
        {
            return (ASP.global_asax)base.ApplicationInstance;
        }
    }

    public bool IsDebugMode
    {
        get
        {
            // A missing or non-numeric IsDebug value falls back to -1, so only an explicit 1
            // enables debug mode.
            return (CLibraryUtils.ForceInt(Request.QueryString["IsDebug"], -1) == 1);
        }
    }

    public bool IsRedirectIDP
    {
        get
        {
            // Matches mode in any letter case, e.g. IDP or Idp.
            return CLibraryUtils.ForceString(Request.QueryString["mode"]).Equals("idp", StringComparison.InvariantCultureIgnoreCase);
        }
    }

    public bool IsCompany
    {
        get
        {
            // Defaults to 1 when ic is absent, so the company provider is chosen unless ic holds
            // another number, e.g. ic=0.
            return (CLibraryUtils.ForceInt(Request.QueryString["ic"], 1) == 1);
        }
    }

    protected override void OnInit(EventArgs e)
    {
        CheckUser = false;

        base.OnInit(e);
    }

    protected override void OnPreRender(EventArgs e)
    {
        if (Master is CMasterPage)
        {
            ((CMasterPage)Master).IsMinimalFormat = true;
        }

        base.OnPreRender(e);
    }

    protected void Page_Load(object sender, EventArgs e)
    {
        if (IsRedirectIDP && CSaml2AuthenticationModule.IsEnabled)
        {
            string idpURL = IsCompany ? CAppManager.IntegratedLoginIdentityProviderURL : CAppManager.IntegratedLoginWelraviaIdentityProviderURL;
            if (!IsCompany)
            {
                // Only the non-company URL has its site placeholder substituted; the company URL
                // is used as configured.
                idpURL = idpURL.Replace("%%SITE_URL%%", CAppManager.SiteURL);
            }

            // An empty URL is logged without throwing, and the user goes to module main instead of
            // the provider.
            if (idpURL == "")
            {
                CUtils.Log(new ArgumentException("Integrated login IDP URL :: required valid Identity Provider URL."), false);
                GoToModuleMain();
            }
            else
            {
                GoToURL(idpURL, true);
            }
        }
        else if (IsDebugMode)
        {
            CSamlUser user = CSecurity.GetAssertionUser();

            // Shows the assertion user without logging anyone in; only the fallback text is
            // HTML-encoded.
            divMessage.InnerHtml = (null == user) ? "User is not available".HtmlEncode() : user.ToHTML();
        }
        else
        {
            if (!IsLoggedIn)
            {
                // this may be a security assertion, test and login user
                CLoginActionResult result = LoginFromCookies(false);

                if (CSaml2AuthenticationModule.IsEnabled)
                {
                    // logout if a) SAML login registered, or b) there is no persisted user
                    // this is to avoid web identity subject not found exception for either domain

                    bool persistLogin = false;

                    // Only OK, NotFoundOK and NotFoundNotExistsChildShouldCreate keep the login;
                    // SignedOut and every other result leave persistLogin false.
                    switch (result.ResultType)
                    {
                        case enCLoginActionResultType.NotFoundNotExistsChildShouldCreate:
                        case enCLoginActionResultType.NotFoundOK:
                        case enCLoginActionResultType.OK:
                            persistLogin = true;
                            break;
                        case enCLoginActionResultType.SignedOut:
                            break;
                        default:
                            // user not found or password not matched, ignore login
                            break;
                    }

                    if (persistLogin)
                    {
                        // The integrated login action is configured before the auth cookie is
                        // written.
                        CAppManager.ProjectHandler.UserManager.ConfigureIntegratedLoginAction(result);
                        result.PersistAuthCookie();
                    }
                    else
                    {
                        // clear the sec cookie, some session expired and want to relogin but security assertion will again login user into the site.
                        CLoginActionResult.ExpireAuthCookie();
                    }

                    // SAML signout runs whether the cookie was persisted or expired.
                    CSaml2AuthenticationModule.Signout();
                }
            }

            // Reached by visitors who are already logged in and after the cookie handling alike.
            GoToModuleMain();
        }
    }
}
