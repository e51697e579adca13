<%@ Page Language="C#" Inherits="ASP.login" %>
<!DOCTYPE html>
<html>
<head><title>Sign in</title></head>
<body>
  <form id="form1" runat="server">
    <p>Branch: <asp:TextBox ID="branch" runat="server" /></p>
    <p>Password: <asp:TextBox ID="password" runat="server" TextMode="Password" /></p>
    <asp:Button ID="signin" runat="server" Text="Sign in" OnClick="signin_Click" />
    <asp:Label ID="message" runat="server" />
  </form>
</body>
</html>
