/*
 * Presets an ASP.NET CreateUserWizard subclass for right-to-left Persian pages. The constructor
 * alone sets the layout direction, a 12px Tahoma font, Persian labels, button and error texts, and
 * one 120px width for every wizard button. Page markup attributes are applied after construction,
 * so any value declared on the tag overrides these defaults.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Dravalin.Compnent.Authenticate
{
    /// <summary>
    /// When the control is dropped from the designer toolbox, {0} becomes the page's registered tag
    /// prefix, giving an empty server tag for this control.
    /// </summary>
    [ToolboxData("<{0}:SyrizoCreateUserWizard runat=\"server\" ></{0}:SyrizoCreateUserWizard>")]
    public class SyrizoCreateUserWizard : System.Web.UI.WebControls.CreateUserWizard
    {
        public SyrizoCreateUserWizard()
        {
            
            // This is added as an inline style on the outer rendered element, so the wizard's
            // table and text flow right to left.
            this.Style.Add("direction", "rtl");
            this.Font.Name = "Tahoma";
            this.Font.Size = FontUnit.Parse("12px");
            this.AnswerLabelText = "پاسخ سوال امنیتی:";
            this.AnswerRequiredErrorMessage = "لطفا پاسخ سوال امنیتی را وارد کنید";
            this.CancelButtonText = "انصراف";
            this.CompleteSuccessText = "نام کاربری شما با موفقیت ایجاد شد";
            this.ConfirmPasswordCompareErrorMessage = "کلمه عبور و تصدیق کلمه عبور یکسان نیست";
            this.ConfirmPasswordLabelText = "تصدیق کلمه عبور:";
            this.ConfirmPasswordRequiredErrorMessage = "لطفا تصدیق کلمه عبور را وارد نمایید";
            this.ContinueButtonText = "ادامه";
            this.CreateUserButtonText = "ایجاد نام کاربری";
            this.DuplicateEmailErrorMessage = "آدرس ایمیل وارد شده قبلا در بانک سایت ثبت شده است، لطفا آدرس ایمیل دیگری وارد نمایید";
            this.DuplicateUserNameErrorMessage = "لطفا نام کاربری دیگری وارد نمایید، نام کاربری وارد شده در سایت موجود می باشد";
            this.EmailLabelText = "آدرس ایمیل:";
            this.EmailRegularExpressionErrorMessage = "لطفا آدرس ایمیل دیگری وارد نمایید";
            this.EmailRequiredErrorMessage = "لطفا آدرس ایمیل را وارد نمایید";
            this.FinishCompleteButtonText = "اتمام مراحل";
            this.FinishPreviousButtonText = "مرحله قبل";
            this.InvalidAnswerErrorMessage = "لطفا پاسخ دیگری وارد نمایید";
            this.InvalidEmailErrorMessage = "لطفا یک آدرس ایمیل معتبر وارد نمایید";
            // CreateUserWizard fills {0} with the membership provider's minimum password length
            // and {1} with its minimum non-alphanumeric count; with limits of 7 and 1, the message
            // shows 7 and 1 in those places.
            this.InvalidPasswordErrorMessage = "حداقل طول کلمه عبور {0} کاراکتر. و تعداد کارکترهای غیر الفبا و غیر عددی {1} کاراکتر.";
            this.InvalidQuestionErrorMessage = "لطفا سوال امنیتی دیگری وارد نمایید";
            this.PasswordLabelText = "کلمه عبور:";
            // As with the email message, this only appears when a password regular expression is
            // assigned, and this constructor assigns none.
            this.PasswordRegularExpressionErrorMessage = "لطفا کلمه عبور دیگری وارد نمایید";
            this.PasswordRequiredErrorMessage = "لطفا کلمه عبور را وارد کنید";
            this.QuestionLabelText = "سوال امنیتی:";
            this.QuestionRequiredErrorMessage = "لطفا سوال امنیتی را وراد کنید";
            this.StepNextButtonText = "مرحله بعد";
            // The first step's Next button and the later steps' Next buttons are separate
            // properties, so both need the same text.
            this.StartNextButtonText = "مرحله بعد";
            this.StepPreviousButtonText = "مرحله قبل";
            this.UnknownErrorMessage = "نام کاربری شما ایجاد نشد، لطفا دوباره سعی نمایید";
            this.UserNameLabelText = "نام کاربری:";
            this.UserNameRequiredErrorMessage = "لطفا نام کاربری را وارد نمایید";
            // Each button style gets Tahoma and a fixed 120px width, so the buttons on every step
            // are the same size whatever their label length.
            this.StepPreviousButtonStyle.Font.Name = "Tahoma";
            this.StepPreviousButtonStyle.Width = Unit.Parse("120px");
            this.StartNextButtonStyle.Font.Name = "Tahoma";
            this.StartNextButtonStyle.Width = Unit.Parse("120px");
            this.StepNextButtonStyle.Font.Name = "Tahoma";
            this.StepNextButtonStyle.Width = Unit.Parse("120px");
            this.FinishCompleteButtonStyle.Font.Name = "Tahoma";
            this.FinishCompleteButtonStyle.Width = Unit.Parse("120px");
            this.FinishPreviousButtonStyle.Font.Name = "Tahoma";
            this.FinishPreviousButtonStyle.Width = Unit.Parse("120px");
            this.CancelButtonStyle.Font.Name = "Tahoma";
            this.CancelButtonStyle.Width = Unit.Parse("120px");
            ContinueButtonStyle.Font.Name = "Tahoma";
            ContinueButtonStyle.Width = Unit.Parse("120px");
            CreateUserButtonStyle.Font.Name = "Tahoma";
            CreateUserButtonStyle.Width = Unit.Parse("120px");
          
        }
    }
}
