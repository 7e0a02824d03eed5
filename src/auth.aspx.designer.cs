#pragma warning disable 1591

public partial class auth
{
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl divMessage;
}
