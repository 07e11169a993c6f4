/*
 * Checks sign-in, the redirects that gate pages, and the layout picked per browser, against the
 * running site. The static constructor creates a clerk user with only view rights on two screens.
 * Tests compare that user with admin. Each case uses its own Site, so sessions never mix. A 302
 * Found answer stands for both a successful sign-in and a refused page.
 */
using System.Net;
using System.Threading.Tasks;
using Xunit;

// Sign-in, the pages' permission checks and their layouts, against the started site.
public class SignInTests
{
    static SignInTests()
    {
        // clerk: view but not add on users (22), view on bills of type 1 (15), nothing on the rest.
        Site.Sql(@"delete from rights where user_id in (select id from users where name = 'clerk');
            delete from users where name = 'clerk';
            insert into users (name, password, comp_id) values ('clerk', 'secret', 1);
            insert into rights select id, screen, true, false from users, unnest(array[15, 22]) screen where name = 'clerk';");
    }

    static async Task<Site> SignedIn(string user, string password)
    {
        var site = new Site();
        // A successful sign-in redirects, so Found here proves the name and password matched.
        Assert.Equal(HttpStatusCode.Found, (await site.SignIn(user, password)).StatusCode);
        return site;
    }

    [Fact]
    public async Task SignedOutAGatedPageRedirectsToSignInWithItsAddress()
    {
        var answer = await new Site().Http.GetAsync("add_adj.aspx");
        Assert.Equal(HttpStatusCode.Found, answer.StatusCode);
        // The gated page passes its own absolute address, URL-encoded, in the url query.
        Assert.Equal("/Account/Login.aspx?url=http%3a%2f%2flocalhost%2fadd_adj.aspx", answer.Headers.Location.OriginalString);
    }

    [Fact]
    public async Task HomeAndContactUsOpenSignedOut()
    {
        var site = new Site();
        Assert.Contains("<a href=\"add_adj.aspx\">", await site.Http.GetStringAsync(""));
        Assert.Contains("Contact us", await site.Http.GetStringAsync("contact_us.aspx"));
    }

    [Fact]
    public async Task APageAnswersOnlyWithItsRight()
    {
        var clerk = await SignedIn("clerk", "secret");
        // The same page checks a different right depending on t. Here t=1 is allowed and t=2 is
        // not.
        Assert.Contains("Bills report", await clerk.Http.GetStringAsync("report_bills.aspx?t=1"));
        Assert.Equal(HttpStatusCode.Found, (await clerk.Http.GetAsync("report_bills.aspx?t=2")).StatusCode);
        // The clerk has no rights row for this page, so it redirects.
        Assert.Equal(HttpStatusCode.Found, (await clerk.Http.GetAsync("account_tree2.aspx")).StatusCode);
        // users.aspx asks for the add right, which clerk lacks.
        Assert.Equal(HttpStatusCode.Found, (await clerk.Http.GetAsync("users.aspx")).StatusCode);
        var admin = await SignedIn("admin", "admin");
        Assert.Contains("<h1>Users</h1>", await admin.Http.GetStringAsync("users.aspx"));
        Assert.Contains("Bills report", await admin.Http.GetStringAsync("report_bills.aspx?t=2"));
    }

    [Fact]
    public async Task SignInStaysOnAWrongPairOrAnEmptyFieldAndReturnsToTheUrl()
    {
        var site = new Site();
        // An empty password is refused by the length check even though the name exists.
        foreach (var (user, password) in new[] { ("clerk", "wrong"), ("clerk", "") })
        {
            var answer = await site.SignIn(user, password);
            Assert.Equal(HttpStatusCode.OK, answer.StatusCode);
            Assert.Contains("Wrong user name or password.", await answer.Content.ReadAsStringAsync());
        }
        // The third argument reaches Login's url query, and a correct sign-in redirects straight
        // to it.
        Assert.Equal("http://localhost/report_bills.aspx?t=1", (await site.SignIn("clerk", "secret", "http://localhost/report_bills.aspx?t=1")).Headers.Location.OriginalString);
    }

    [Fact]
    public async Task AMobileBrowserGetsTheMobileMasterPage()
    {
        var site = await SignedIn("admin", "admin");
        Assert.Contains("Desktop layout", await site.Http.GetStringAsync("units.aspx"));
        // A mobile browser's user agent makes the same page render with the other master page.
        site.Http.DefaultRequestHeaders.UserAgent.ParseAdd("Mozilla/4.0 (compatible; MSIE 6.0; Windows CE; IEMobile 7.11)");
        Assert.Contains("Mobile layout", await site.Http.GetStringAsync("units.aspx"));
    }
}
