/*
 * Presets an ASP.NET LoginStatus link with right-to-left 12px Tahoma styling and Persian link
 * texts, which markup attributes can override.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dravalin.Compnent.Authenticate
{
    [ToolboxData("<{0}:SyrizoLoginStatus runat=\"server\" ></{0}:SyrizoLoginStatus>")]
    public class SyrizoLoginStatus : System.Web.UI.WebControls.LoginStatus
    {
        public SyrizoLoginStatus()
        {
            this.Style.Add("direction", "rtl");
            this.Font.Name = "Tahoma";
            this.Font.Size = FontUnit.Parse("12px");
            // LoginText appears while the visitor is anonymous, and LogoutText once they are
            // authenticated.
            this.LoginText = "ورود به سایت";
            this.LogoutText = "خروج از سایت";
        }
    }
}
