using System;
using System.Text;
using System.Web;
using System.Xml;

namespace Welravia.Web.Utils
{
    public class CSaml2AuthenticationModule : IHttpModule
    {
        /// <summary>
        /// True once the application has loaded the module, that is, web.config registers it.
        /// </summary>
        public static bool IsEnabled { get; private set; }

        public void Init(HttpApplication application)
        {
            IsEnabled = true;
            application.PostAcquireRequestState += OnPostAcquireRequestState;
        }

        public void Dispose()
        {
        }

        private void OnPostAcquireRequestState(object sender, EventArgs e)
        {
            HttpContext context = ((HttpApplication)sender).Context;
            string response = context.Request.Form["SAMLResponse"];

            // the identity provider posts its response here; keep the asserted user in the session
            if ((null != response) && (null != context.Session))
            {
                XmlDocument document = new XmlDocument();
                document.LoadXml(Encoding.UTF8.GetString(Convert.FromBase64String(response)));
                XmlNode nameID = document.GetElementsByTagName("NameID", "urn:oasis:names:tc:SAML:2.0:assertion")[0];
                context.Session[CSecurity.AssertionUserKey] = new CSamlUser(nameID.InnerText);
            }
        }

        public static void Signout()
        {
            HttpContext.Current.Session.Remove(CSecurity.AssertionUserKey);
        }
    }
}
