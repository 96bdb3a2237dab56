<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head runat="server">
  <meta charset="utf-8" />
  <title>Security</title>
</head>
<body>
  <form id="Form1" runat="server">
    <syrizo:SyrizoLoginStatus ID="LoginStatus1" runat="server" />
    <syrizo:SyrizoLogin ID="Login1" runat="server" />
    <syrizo:SyrizoCreateUserWizard ID="CreateUserWizard1" runat="server" />
    <syrizo:SyrizoPasswordRecovery ID="PasswordRecovery1" runat="server" />
  </form>
</body>
</html>
