/*
 * Drives the running site over HTTP as a browser would. Each Site keeps its own cookies, so its
 * session stays with it. Redirects are not followed, so tests see the 302 and its Location. SignIn
 * replays the login form, Call posts JSON to a page method, and Sql runs setup statements through
 * psql.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

// The started site (bash start.sh), reached over HTTP as a browser reaches it, one session a Site.
public class Site
{
    public readonly HttpClient Http = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = new CookieContainer() }) { BaseAddress = new System.Uri("http://localhost/") };

    public async Task<HttpResponseMessage> SignIn(string user, string password, string url = null)
    {
        string login = "Account/Login.aspx" + (url == null ? "" : "?url=" + WebUtility.UrlEncode(url));
        string form = await Http.GetStringAsync(login);
        var fields = new Dictionary<string, string> { ["UserName"] = user, ["Password"] = password, ["LoginButton"] = "Sign in" };
        // Copies the form's hidden double-underscore fields, which the postback needs. The pattern
        // expects the attributes in name, id, value order.
        foreach (Match hidden in Regex.Matches(form, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\""))
            fields[hidden.Groups[1].Value] = hidden.Groups[2].Value;
        return await Http.PostAsync(login, new FormUrlEncodedContent(fields));
    }

    // Calls a page method as the page's script does.
    public async Task<string> Call(string page, string method, string json)
    {
        var answer = await Http.PostAsync(page + "/" + method, new StringContent(json, Encoding.UTF8, "application/json"));
        return await answer.Content.ReadAsStringAsync();
    }

    public static void Sql(string sql)
    {
        // With ON_ERROR_STOP set, psql stops at the first failing statement and exits nonzero,
        // which the assertion catches.
        var psql = Process.Start(new ProcessStartInfo("psql", "-h localhost -U postgres -q -v ON_ERROR_STOP=1") { RedirectStandardInput = true });
        psql.StandardInput.Write(sql);
        // Closing the input ends the script so psql can exit.
        psql.StandardInput.Close();
        psql.WaitForExit();
        Assert.Equal(0, psql.ExitCode);
    }
}
