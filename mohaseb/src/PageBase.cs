using System;

// The base of the site's pages: the signed-in user's rights on the page's screen.
public class PageBase : System.Web.UI.Page
{
    protected bool pageView;
    protected bool pageAdd;

    protected void VerifyPermission(int screen)
    {
        pageView = pageAdd = false;
        if (Session["user_id"] == null) return;
        bool[] rights = mohaseb.ControlBase.define_db2().get_rights(Session["user_id"].ToString(), screen);
        pageView = rights[0];
        pageAdd = rights[1];
    }
}
