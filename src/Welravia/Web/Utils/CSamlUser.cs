/*
 * Holds the name the identity provider asserted and renders it HTML-encoded in bold.
 */
using Welravia.Library.Utils;

namespace Welravia.Web.Utils
{
    public class CSamlUser
    {
        public CSamlUser(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }

        public string ToHTML()
        {
            return "<b>" + Name.HtmlEncode() + "</b>";
        }
    }
}
