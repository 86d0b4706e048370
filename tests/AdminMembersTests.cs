/*
 * Drives the running AdminMembers page over HTTP and checks the Members table directly in
 * PostgreSQL. Each test starts from eleven seeded members, with the odd-numbered ones active.
 * Tests replay WebForms postbacks by copying the page's hidden double-underscore fields and adding
 * the posted control's fields. Redirects are not followed, so a postback that navigates answers
 * its target URL, which lets tests assert where a button leads.
 */
using System.Text.RegularExpressions;
using Npgsql;
using Xunit;

public class AdminMembersTests
{
    const string Url = "http://127.0.0.1:8080/Admin/AdminMembers.aspx";
    readonly HttpClient Client = new(new HttpClientHandler { AllowAutoRedirect = false });

    public AdminMembersTests()
    {
        // Restarting identity makes TeamIDs 1 to 11 match the member numbers, so TeamID 2 is
        // Member 2.
        Sql("TRUNCATE Members RESTART IDENTITY; INSERT INTO Members (MemberName, Activate) " +
            "SELECT 'Member ' || i, i % 2 = 1 FROM generate_series(1, 11) i");
    }

    static object Sql(string query)
    {
        using var con = new NpgsqlConnection("Host=localhost;Database=members;Username=members;Password=members");
        con.Open();
        return new NpgsqlCommand(query, con).ExecuteScalar();
    }

    string Get() => Client.GetStringAsync(Url).Result;

    // Answers a redirect's Location, else the page.
    string Post(string page, params string[] fields)
    {
        var form = new Dictionary<string, string>();
        // Copies hidden state fields such as the view state so the server accepts the postback.
        foreach (Match m in Regex.Matches(page, "name=\"(__\\w+)\"[^>]*value=\"([^\"]*)\""))
            form[m.Groups[1].Value] = m.Groups[2].Value;
        // Fields come in name, value pairs, and later ones override the copied hidden fields.
        for (int i = 0; i < fields.Length; i += 2)
            form[fields[i]] = fields[i + 1];
        var response = Client.PostAsync(Url, new FormUrlEncodedContent(form)).Result;
        return response.Headers.Location?.ToString() ?? response.Content.ReadAsStringAsync().Result;
    }

    [Fact]
    public void ListsTenMembersAPage()
    {
        string page = Get();
        Assert.Contains(">Members Master<", page);
        // Ten image buttons mean the grid pages at ten rows; of members 1 to 10, the five odd ones
        // are active and so checked.
        Assert.Equal(10, Regex.Matches(page, "type=\"image\"[^>]*TeamID").Count);
        Assert.Equal(5, Regex.Matches(page, "checked=\"checked\"").Count);
        Assert.Matches("ckAct_0\"[^>]*checked", page);
    }

    [Fact]
    public void PagerShowsTheEleventhMember()
    {
        string page = Post(Get(), "__EVENTTARGET", "ctl00$ContentPlaceHolder1$GrdMembshow", "__EVENTARGUMENT", "Page$2");
        Assert.Contains(">Member 11<", page);
        Assert.DoesNotContain(">Member 1<", page);
    }

    [Fact]
    public void DeletesTheClickedMember()
    {
        string page = Get();
        string button = Regex.Match(page, "name=\"(\\S+)\"[^>]*TeamID=\"2\"").Groups[1].Value;
        // The server recognises an image button postback by its .x and .y click coordinates.
        page = Post(page, button + ".x", "5", button + ".y", "5");
        Assert.DoesNotContain(">Member 2<", page);
        Assert.Contains(">Member 11<", page);
        // count(*) comes back as a 64-bit integer, hence the long literal.
        Assert.Equal(0L, Sql("SELECT count(*) FROM Members WHERE TeamID = 2"));
    }

    [Fact]
    public void NameOpensTheMember()
    {
        string page = Get();
        string link = Regex.Match(page, "__doPostBack\\(&#39;([^&]+)[^>]*>Member 3<").Groups[1].Value;
        Assert.EndsWith("/Admin/AddMembers.aspx?MID=3", Post(page, "__EVENTTARGET", link));
    }

    [Fact]
    public void ToolbarCallsTheButtonEvents()
    {
        string page = Get();
        Assert.EndsWith("/Admin/AddMembers.aspx?MID=0", Post(page, "ctl00$btnAdd", "Add"));
        Assert.EndsWith("/Admin/Default.aspx", Post(page, "ctl00$btnCancel", "Cancel"));
        foreach (string button in new[] { "Edit", "Delete", "Save" })
            Assert.Contains(">Member 10<", Post(page, "ctl00$btn" + button, button));
    }
}
