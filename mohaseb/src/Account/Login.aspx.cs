/*
 * Checks a submitted user name and password against the users table, binding both through ?
 * markers. On a match it stores the row's id and company id in Session, where PageBase reads
 * user_id, and redirects to the url query value or the home page.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

namespace mohasebAcc
{
    // The sign-in page that the pages redirect to: keeps the user's id and company in Session.
    public partial class Login : System.Web.UI.Page
    {
        protected TextBox UserName;
        protected TextBox Password;
        protected Label Message;

        protected void LoginButton_Click(object sender, EventArgs e)
        {
            DataTable user = mohaseb.ControlBase.define_db2().get_table("select id, comp_id from users where name = ? and password = ?", UserName.Text, Password.Text);
            // The query runs before this check, but an empty field is refused even if a row
            // matches. So a stored empty password never signs in.
            if (UserName.Text.Length == 0 || Password.Text.Length == 0 || user.Rows.Count == 0)
            {
                Message.Text = "Wrong user name or password.";
                return;
            }
            Session["user_id"] = user.Rows[0]["id"];
            Session["comp_id"] = user.Rows[0]["comp_id"];
            Response.Redirect(Request.QueryString["url"] ?? "~/Default.aspx");
        }
    }
}
