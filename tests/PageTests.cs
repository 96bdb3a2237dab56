using System.Text.RegularExpressions;

namespace Security.Tests;

public sealed class PageTests : IClassFixture<Site>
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
        var loginTable = Regex.Match(html, "<table[^>]*style=\"([^\"]*)\">\\s*<tr>\\s*<td><table[^>]*>\\s*<tr>\\s*<td[^>]*>ورود به سایت</td>").Groups[1].Value;
        Assert.Contains("direction:rtl", loginTable);
        Assert.Contains("font-family:Tahoma", loginTable);
        Assert.Contains("font-size:12px", loginTable);
        Assert.Matches("id=\"Login1_LoginButton\" style=\"[^\"]*width:120px", html);
    }
}
