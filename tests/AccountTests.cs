/*
 * Drives the account pages over HTTP with a client that keeps cookies, so the login set by one
 * request applies to the next. One test walks a fresh account through registration, log off,
 * failed and successful log on, a password change, and log on with each password. The other tests
 * check password rules and the login redirect.
 */
using System;
using System.Net.Http;
using Xunit;

/// <summary>
/// Registration, log on and off and password changes against the running site, with a cookie.
/// </summary>
public class AccountTests
{
    private static string LogOn(HttpClient browser, string username, string password)
    {
        // Returns only the page body. That page shows either the error message or the welcome
        // text.
        return SiteTests.Post(browser, "/Account/Login", "username=" + username + "&password=" + password + "&rememberMe=false").Item2;
    }

    [Fact]
    public void RegisterLogOffLogOnAndChangePassword()
    {
        HttpClient browser = SiteTests.Browser();
        // A random eight-character suffix keeps each run's user new, so registration never meets a
        // duplicate name.
        string username = "user" + Guid.NewGuid().ToString("N").Substring(0, 8);
        string welcome = "Welcome <b>" + username + "</b>";

        Assert.Contains(welcome, SiteTests.Post(browser, "/Account/Register", "username=" + username + "&email=a%40b.org&password=first1&confirmPassword=first1").Item2);
        Assert.Contains("Log On</a>", browser.GetStringAsync("/Account/Logout").Result);
        Assert.Contains("The username or password provided is incorrect.", LogOn(browser, username, "wrong1"));
        Assert.Contains(welcome, LogOn(browser, username, "first1"));

        Tuple<string, string> changed = SiteTests.Post(browser, "/Account/ChangePassword", "currentPassword=first1&newPassword=second2&confirmPassword=second2");
        // The success path redirects, so the final path shows the change went through.
        Assert.Equal("/Account/ChangePasswordSuccess", changed.Item1);
        Assert.Contains("Your password has been changed successfully.", changed.Item2);

        browser.GetStringAsync("/Account/Logout").Wait();
        // After the change, the old password must fail and the new one must work.
        Assert.Contains("The username or password provided is incorrect.", LogOn(browser, username, "first1"));
        Assert.Contains(welcome, LogOn(browser, username, "second2"));
    }

    [Fact]
    public void RegisterRefusesShortOrDifferingPasswords()
    {
        // Expects the configured minimum password length to be six.
        Assert.Contains("You must specify a password of 6 or more characters.",
            SiteTests.Post(SiteTests.Browser(), "/Account/Register", "username=shorty&email=a%40b.org&password=abc&confirmPassword=abc").Item2);
        Assert.Contains("The new password and confirmation password do not match.",
            SiteTests.Post(SiteTests.Browser(), "/Account/Register", "username=differ&email=a%40b.org&password=abcdef&confirmPassword=abcdeg").Item2);
    }

    [Fact]
    public void ChangePasswordNeedsALoggedOnUser()
    {
        HttpResponseMessage response = SiteTests.Browser().GetAsync("/Account/ChangePassword").Result;
        // The client follows the redirect, so the final request path shows where the anonymous
        // user was sent.
        Assert.Equal("/Account/Login", response.RequestMessage.RequestUri.AbsolutePath);
    }
}
