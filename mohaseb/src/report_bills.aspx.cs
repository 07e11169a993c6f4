/*
 * Picks the permission to check from the t query value on the first request, redirects to login
 * without view rights, and switches mobile browsers to Main2.Master.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pages_report_bills : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            // t=1 checks permission 15, any other t checks 16, and a missing t falls back to 15.
            if (Request.QueryString["t"] != null)
                if (Request.QueryString["t"].ToString() == "1")
                    VerifyPermission(15);
                else
                    VerifyPermission(16);
            else
                VerifyPermission(15);
            // pageView is read after whichever VerifyPermission call ran.
            if (!pageView)
                Response.Redirect("../Account/Login.aspx?url=" + Server.UrlEncode(Request.Url.AbsoluteUri));
        }
    }
    protected void Page_PreInit(object sender, System.EventArgs e)
    {
        // The master page can only change in PreInit.
        Session["mobile"] = null;
        if (Request.Browser.IsMobileDevice)
        {
            this.MasterPageFile = "~/Main2.Master";
            Session["mobile"] = "1";
        }
    }
}
