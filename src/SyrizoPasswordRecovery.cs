/*
 * Presets an ASP.NET PasswordRecovery control for right-to-left Persian pages. The constructor
 * sets the styling first, then the texts for each view: user-name entry, the security-question
 * step and the success message. Values declared in page markup are applied after construction and
 * override these.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
namespace Dravalin.Compnent.Authenticate
{
    [ToolboxData("<{0}:SyrizoPasswordRecovery runat=\"server\" ></{0}:SyrizoPasswordRecovery>")]
    public class SyrizoPasswordRecovery : System.Web.UI.WebControls.PasswordRecovery
    {
        public SyrizoPasswordRecovery()
        {
            // Style
            this.Style.Add("direction", "rtl");
            this.Font.Name = "Tahoma";
            this.SubmitButtonStyle.Font.Name = "Tahoma";
            this.SubmitButtonStyle.Width = Unit.Parse("120px");
            this.Font.Size = FontUnit.Parse("12px");
            // language
            this.AnswerLabelText = "پاسخ سوال امنیتی:";
            this.AnswerRequiredErrorMessage = "لطفا پاسخ سوال امنیتی را وارد نمایید";
            this.GeneralFailureText = "بازیابی کلمه عبور شما ناموفق بود لطفا دوباره سعی کنید";
            this.QuestionFailureText = "پاسخ سوال وارد شده با پاسخ اصلی مغایرت دارد،لطفا دوباره سعی کنید";
            this.QuestionInstructionText = "برای بازیابی کلمه عبور سوالات زیر را پاسخ دهید";
            this.QuestionLabelText = "سوال امنینی:";
            this.QuestionTitleText = "تایید هویت";
            this.SubmitButtonText = "ارسال";
            this.SubmitButtonStyle.Font.Name = "Tahoma";
            this.SubmitButtonStyle.Width = Unit.Parse("120px");
            this.SuccessText = "کلمه عبور جدید برای شما ارسال خواهد شد";
            // This text is shown when the membership provider does not find the entered user name.
            this.UserNameFailureText = "ما به اطلاعات شما دسترسی نداریم ، لطفا دوباره سعی کنید";
            this.UserNameInstructionText = "لطفا نام کابری خود را برای بازیابی کلمه عبور وارد کنید";
            this.UserNameLabelText = "نام کاربری:";
            this.UserNameRequiredErrorMessage = "لطفا نام کاربری را وارد کنید";
            this.UserNameTitleText = "کلمه عبور خود را فراموش کرده اید؟";
        }
    }
}
