/*
 * Checks view permission 8, caches the company's item balance table in Session on first load, and
 * serves three static page methods for client script. ProcessRequest_qty depends on that cached
 * table to report on-hand quantity in a chosen unit, always with a cost of 0.
 * ProcessRequest_item_id searches items by name for the Session company, and ProcessRequest_units
 * returns an item's units from DataProvider.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class pages_add_inv : PageBase
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            VerifyPermission(8);
            if (!pageView)
                Response.Redirect("../Account/Login.aspx?url=" + Server.UrlEncode(Request.Url.AbsoluteUri));
            // Skipped on redirect, because the one-argument Redirect ends the response; add_adj
            // and add_move fill the same key.
            Session["item_balance"] = mohaseb.ControlBase.define_db2().get_item_balance(Session["comp_id"].ToString());
        }

    }
    protected void Page_PreInit(object sender, System.EventArgs e)
    {
        Session["mobile"] = null;
        if (Request.Browser.IsMobileDevice)
        {
            this.MasterPageFile = "~/Main2.Master";
            Session["mobile"] = "1";
        }
    }

    /// <summary>
    /// No page instance exists in a static page method, hence HttpContext.Current for Session.
    /// </summary>
    [System.Web.Services.WebMethod]
    public static string[] ProcessRequest_qty(string item_id_, string unit_name_, string curr_name_, string tr_type_, bool is_back_, string branch_id_)
    {
        DB.fun db = mohaseb.ControlBase.define_db2();
        // Cost is fixed at 0 here; only the adjustment page looks it up.
        double cost_ = 0;
   

        
        double qty_ = 0;

        long item_id_num;
        // Failed parsing yields 0, so an unreadable id queries item 0.
        long.TryParse(item_id_, out item_id_num);
        // Quotes in the unit name are doubled for the SQL literal; u_val is the divisor that turns
        // stored quantity into the chosen unit.
        double unit_conv = double.Parse(db.excute_query("select a.u_val from unit_item a,units b where a.unit_id=b.id  and a.item_id=" + item_id_num + " and b.name='" + (unit_name_ ?? "").Replace("'", "''") + "' "));
        System.Data.DataTable _item_balance = System.Web.HttpContext.Current.Session["item_balance"] as System.Data.DataTable;
        if (_item_balance != null)
        {
            long branch_id_num;
            long.TryParse(branch_id_, out branch_id_num);
            // Invariant culture keeps the numbers in the filter expression free of
            // culture-specific formatting.
            System.Data.DataRow[] dr = _item_balance.Select(String.Format(System.Globalization.CultureInfo.InvariantCulture, "item_id={0} and br_id={1}", item_id_num, branch_id_num));
            // Example: item_qty 30 and u_val 6 give qty 5; only the first match is read.
            if (dr.Length > 0)
                qty_ = double.Parse(dr[0]["item_qty"].ToString()) / unit_conv;
       
        }

        // qty is 0 when there is no cached table or matching row.
        return new string[] { cost_.ToString(), qty_.ToString() };
    }

    [System.Web.Services.WebMethod]
    public static string[] ProcessRequest_item_id(string item_name_)
    {
        // Empty input short-circuits to null.
        if (item_name_ == null || item_name_.Length == 0)
            return null;

        DB.fun db = mohaseb.ControlBase.define_db2();
        return db.get_item_id(item_name_, System.Web.HttpContext.Current.Session["comp_id"].ToString());
    }

    [System.Web.Services.WebMethod]
    public static System.Collections.IEnumerable ProcessRequest_units(int item_id_)
    {
        return DataProvider.GetUnits(item_id_);


    }

    
}
