/*
 * Uses the site over HTTP the way a browser does. Browser gives each call a fresh cookie jar, and
 * Post returns the path reached after redirects along with the page. The tests check the ticket
 * form's dropdowns and a stored ticket appearing in the list. They also check that a ticket
 * without a comment comes back with its message and is not stored, and that the About and
 * Default.aspx pages answer.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Xunit;

/// <summary>
/// The running site over HTTP, as a browser uses it.
/// </summary>
public class SiteTests
{
    internal static HttpClient Browser()
    {
        // A new cookie container per client means each test starts as an anonymous user.
        return new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri("http://localhost:8080") };
    }

    // Posts the form and follows the redirect, if any; returns the final path and the page.
    internal static Tuple<string, string> Post(HttpClient browser, string path, string form)
    {
        HttpResponseMessage response = browser.PostAsync(path, new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded")).Result;
        // The handler follows redirects by default, so the request URI is the final one, not the
        // one posted to.
        return Tuple.Create(response.RequestMessage.RequestUri.AbsolutePath, response.Content.ReadAsStringAsync().Result);
    }

    [Fact]
    public void TicketFormListsTheSeededUsersAndTicketTypes()
    {
        string page = Browser().GetStringAsync("/Home/Ticket").Result;
        Assert.Contains(">carol</option>", page);
        Assert.Contains(">Feature</option>", page);
    }

    [Fact]
    public void ValidTicketGoesBackToTheListWhichShowsIt()
    {
        string comment = "site-" + Guid.NewGuid();
        Tuple<string, string> result = Post(Browser(), "/Home/Ticket", "UserId=1&TicketTypeId=2&Comment=" + comment + "&GrantedToDate=2027-01-31");
        // A valid ticket redirects to "/", and that list page must contain the new row.
        Assert.Equal("/", result.Item1);
        Assert.Contains("<td>alice</td>", result.Item2);
        Assert.Contains("<td>" + comment + "</td>", result.Item2);
    }

    [Fact]
    public void TicketWithoutCommentComesBackWithItsMessageAndIsNotStored()
    {
        // The service count is taken before and after to show that the invalid post stored
        // nothing.
        int count = ServiceTests.Service().GetTickets().Length;
        Tuple<string, string> result = Post(Browser(), "/Home/Ticket", "UserId=3&TicketTypeId=1&Comment=&GrantedToDate=");
        Assert.Equal("/Home/Ticket", result.Item1);
        Assert.Contains("A comment is required.", result.Item2);
        // The re-rendered form keeps the chosen user selected.
        Assert.Contains("<option selected=\"selected\" value=\"3\">carol</option>", result.Item2);
        Assert.Equal(count, ServiceTests.Service().GetTickets().Length);
    }

    [Fact]
    public void AboutAndDefaultAspxAnswer()
    {
        Assert.Contains("<h2>About</h2>", Browser().GetStringAsync("/Home/About").Result);
        Assert.Contains("Welcome to ASP.NET MVC Bugtracker !", Browser().GetStringAsync("/Default.aspx").Result);
    }
}
