<%@ Control Language="C#" Inherits="UserControlLogin.TWebUserControl1" %>
<asp:Panel id="LoginPanel" runat="server">
<asp:Label id="Label1" runat="server" AssociatedControlID="tbUserName">User name</asp:Label>
<asp:TextBox id="tbUserName" runat="server" />
<asp:RequiredFieldValidator id="RequiredFieldValidator1" runat="server" ControlToValidate="tbUserName" ErrorMessage="*" />
<br />
<asp:Label id="Label2" runat="server" AssociatedControlID="tbPassword">Password</asp:Label>
<asp:TextBox id="tbPassword" runat="server" TextMode="Password" />
<asp:RequiredFieldValidator id="RequiredFieldValidator2" runat="server" ControlToValidate="tbPassword" ErrorMessage="*" />
<br />
<asp:Button id="LoginButton" runat="server" Text="Login" />
</asp:Panel>
