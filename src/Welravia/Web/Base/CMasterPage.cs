/*
 * Master page base whose only addition is a settable IsMinimalFormat flag.
 */
using System.Web.UI;

namespace Welravia.Web.Base
{
    public class CMasterPage : MasterPage
    {
        public bool IsMinimalFormat { get; set; }
    }
}
