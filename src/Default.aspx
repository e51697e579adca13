<%@ Page Language="C#" MasterPageFile="~/pages/master.master" Title="Home" %>
<asp:Content ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
  <p>Welcome to your branch.</p>
</asp:Content>
