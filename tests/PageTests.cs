/*
 * Browser-level tests of the Persian sign-in page that the shared Site fixture starts once for the
 * whole class. Each test opens its own Browser, which keeps its own cookies and posts the form
 * back with the page's hidden fields. A fresh user name from NewUser keeps the tests apart on the
 * one running site. The tests check the page text and the authentication cookie after sign-up,
 * sign-in, sign-out and password recovery.
 */
using System.Text.RegularExpressions;

namespace Security.Tests;

/// <summary>
/// xUnit passes in the same Site for every test here; only its Folder is read, to find the mail
/// log.
/// </summary>
public sealed class PageTests(Site site) : IClassFixture<Site>
{
    [Fact]
    public void AnonymousVisitorSeesTheFourControlsInPersian()
    {
        var browser = new Browser();
        browser.Get();
        var html = browser.Html;
        Assert.Contains(">ورود به سایت</a>", html);
        Assert.Contains("نام کاربری:", html);
        Assert.Contains("کلمه عبور:", html);
        Assert.Contains("value=\"ورود به سایت\"", html);
        Assert.Contains("value=\"ایجاد نام کاربری\"", html);
        Assert.Contains("value=\"ارسال\"", html);
        // Captures the style of the outer table whose inner table starts with the login title;
        // with no match the group is empty and the three checks below fail.
        var loginTable = Regex.Match(html, "<table[^>]*style=\"([^\"]*)\">\\s*<tr>\\s*<td><table[^>]*>\\s*<tr>\\s*<td[^>]*>ورود به سایت</td>").Groups[1].Value;
        Assert.Contains("direction:rtl", loginTable);
        Assert.Contains("font-family:Tahoma", loginTable);
        Assert.Contains("font-size:12px", loginTable);
        Assert.Matches("id=\"Login1_LoginButton\" style=\"[^\"]*width:120px", html);
    }

    /// <summary>
    /// Every account gets this password, so sign-in can reuse it.
    /// </summary>
    private const string Password = "secret#1";

    /// <summary>Signs up through SyrizoCreateUserWizard in a browser of its own.</summary>
    private static Browser SignUp(string user, string confirm = Password)
    {
        var browser = new Browser();
        browser.Get();
        // Click finds the button by its shown text and resolves each field's full name, even when
        // it is nested inside the wizard's template.
        browser.Click("ایجاد نام کاربری", ("CreateUserWizard1", "UserName", user), ("CreateUserWizard1", "Password", Password),
            ("CreateUserWizard1", "ConfirmPassword", confirm), ("CreateUserWizard1", "Email", user + "@example.com"),
            ("CreateUserWizard1", "Question", "color " + user), ("CreateUserWizard1", "Answer", "blue"));
        return browser;
    }

    private static HttpResponseMessage SignIn(Browser browser, string user, string password)
    {
        browser.Get();
        return browser.Click("ورود به سایت", ("Login1", "UserName", user), ("Login1", "Password", password));
    }

    /// <summary>
    /// Eight hex digits of a new Guid, as in "user3f9a1c2b", so accounts from different tests never
    /// share a name.
    /// </summary>
    private static string NewUser() => "user" + Guid.NewGuid().ToString("N")[..8];

    [Fact]
    public void CreateUserWizardCreatesAnAccountOnceAndChecksTheConfirmation()
    {
        var user = NewUser();
        var created = SignUp(user).Html;
        Assert.Contains("نام کاربری شما با موفقیت ایجاد شد", created);
        Assert.Contains("value=\"ادامه\"", created);
        // Signing up again with the same name must give the duplicate-name message.
        Assert.Contains("لطفا نام کاربری دیگری وارد نمایید، نام کاربری وارد شده در سایت موجود می باشد", SignUp(user).Html);
        var mismatch = SignUp(NewUser(), confirm: "other#1").Html;
        Assert.Contains("کلمه عبور و تصدیق کلمه عبور یکسان نیست", mismatch);
        Assert.DoesNotContain("نام کاربری شما با موفقیت ایجاد شد", mismatch);
    }

    [Fact]
    public void LoginRefusesAWrongPasswordAndSignsInWithTheRightOne()
    {
        var user = NewUser();
        SignUp(user);
        var browser = new Browser();
        SignIn(browser, user, "wrong#1");
        Assert.Contains("ورود شما به سایت ناموفق بود لطفا دوباره سعی کنید", browser.Html);
        Assert.False(browser.SignedIn);
        // Read follows the redirect to fill Html but returns the first answer, so a successful
        // login shows here as Found.
        Assert.Equal(System.Net.HttpStatusCode.Found, SignIn(browser, user, Password).StatusCode);
        Assert.True(browser.SignedIn);
    }

    [Fact]
    public void LoginStatusSignsOut()
    {
        var user = NewUser();
        SignUp(user);
        var browser = new Browser();
        SignIn(browser, user, Password);
        // The logout link calls __doPostBack with HTML-encoded quotes, and the captured group is
        // its event target.
        var logout = Regex.Match(browser.Html, "__doPostBack\\(&#39;([^&]*)&#39;,&#39;&#39;\\)\">خروج از سایت</a>").Groups[1].Value;
        Assert.NotEmpty(logout);
        // Post adds the page's hidden fields, so the event target and argument act as the link
        // click.
        browser.Post(("__EVENTTARGET", logout), ("__EVENTARGUMENT", ""));
        Assert.False(browser.SignedIn);
        Assert.Contains(">ورود به سایت</a>", browser.Html);
    }

    [Fact]
    public void PasswordRecoveryAsksTheQuestionAndMailsANewPassword()
    {
        var user = NewUser();
        SignUp(user);
        var browser = new Browser();
        browser.Get();
        browser.Click("ارسال", ("PasswordRecovery1", "UserName", "nobody" + user));
        Assert.Contains("ما به اطلاعات شما دسترسی نداریم ، لطفا دوباره سعی کنید", browser.Html);
        browser.Click("ارسال", ("PasswordRecovery1", "UserName", user));
        Assert.Contains("تایید هویت", browser.Html);
        // The recovery step shows the question given at sign-up.
        Assert.Contains("color " + user, browser.Html);
        browser.Click("ارسال", ("PasswordRecovery1", "Answer", "blue"));
        Assert.Contains("کلمه عبور جدید برای شما ارسال خواهد شد", browser.Html);
        // The local SMTP server writes each mail line as a Python bytes literal.
        var mail = Match.Empty;
        // The mail may reach the log late, so it is read up to 20 times, 500 ms apart, about 10
        // seconds in all.
        for (var tries = 0; !mail.Success && tries < 20; tries++, Thread.Sleep(500))
            mail = Regex.Match(File.ReadAllText(Path.Combine(site.Folder, "App_Data", "mail.log")),
                $"To: {user}@example\\.com.*?Password: ([^\\n]*)['\"]$", RegexOptions.Singleline | RegexOptions.Multiline);
        Assert.True(mail.Success);
        var signIn = new Browser();
        // Regex.Unescape turns the literal's backslash escapes back into the password's
        // characters.
        SignIn(signIn, user, Regex.Unescape(mail.Groups[1].Value));
        Assert.True(signIn.SignedIn);
    }
}
