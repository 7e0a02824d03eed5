/*
 * Startup page that turns off CheckUser before base initialisation, asks a CMasterPage master for
 * minimal format before rendering, and on load calls GoToModuleMain, so it shows no content of its
 * own.
 */
using System;

using Welravia.Web.Base;


public partial class _default : BasePage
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

    protected override void OnInit(EventArgs e)
    {
        // Cleared before base.OnInit runs, so the setting is already in place during the base
        // page's initialisation.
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
        GoToModuleMain();
    }
}
