/*
 * Gives application-wide access to site and identity provider URLs, read from appSettings on each
 * access. It also holds one CProjectHandler, created with the class. Because that handler is
 * static, its CUserManager and the user names it holds last for the application's life and are
 * shared by every request and thread.
 */
using System.Configuration;

namespace Welravia.Web.Utils
{
    public static class CAppManager
    {
        private static readonly CProjectHandler projectHandler = new CProjectHandler();

        public static string SiteURL
        {
            get
            {
                // AppSettings returns null when the key is absent, and no default is supplied here
                // or in the two URL properties below.
                return ConfigurationManager.AppSettings["SiteURL"];
            }
        }

        public static string IntegratedLoginIdentityProviderURL
        {
            get
            {
                return ConfigurationManager.AppSettings["IntegratedLoginIdentityProviderURL"];
            }
        }

        public static string IntegratedLoginWelraviaIdentityProviderURL
        {
            get
            {
                return ConfigurationManager.AppSettings["IntegratedLoginWelraviaIdentityProviderURL"];
            }
        }

        public static CProjectHandler ProjectHandler
        {
            get
            {
                return projectHandler;
            }
        }
    }

    public class CProjectHandler
    {
        private readonly CUserManager userManager = new CUserManager();

        public CUserManager UserManager
        {
            get
            {
                return userManager;
            }
        }
    }
}
