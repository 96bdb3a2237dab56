/*
 * Presets an ASP.NET Login control for right-to-left Persian pages by setting its texts and styles
 * in the constructor. Attributes declared in page markup are applied later and override these
 * defaults.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
  namespace Dravalin.Compnent.Authenticate
{

	[ToolboxData("<{0}:SyrizoLogin runat=\"server\" ></{0}:SyrizoLogin>")]

    public class SyrizoLogin : System.Web.UI.WebControls.Login
    {
        public SyrizoLogin()
        {
            // login
            this.FailureText ="ورود شما به سایت ناموفق بود لطفا دوباره سعی کنید";
            this.RememberMeText = "مرا به خاطر بسپار";           
            this.LoginButtonText = "ورود به سایت";
            this.PasswordLabelText = "کلمه عبور:";
            this.PasswordRequiredErrorMessage = "لطفا کلمه عبور را وارد نمایید";           
            this.TitleText = "ورود به سایت";
            this.UserNameLabelText = "نام کاربری:";
            this.UserNameRequiredErrorMessage = "لطفا نام کاربری را وارد نمایید";
            // Style
            this.Style.Add("direction", "rtl");
            this.Font.Name = "Tahoma";
            // The login button takes its own font and a 120px width through its style, separate
            // from the control-level font.
            this.LoginButtonStyle.Font.Name = "Tahoma";             
            this.LoginButtonStyle.Width = Unit.Parse("120px");
            this.Font.Size = FontUnit.Parse("12px");
                    
                
        }
    }
}
