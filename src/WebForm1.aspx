<%@ Page Language="C#" Inherits="WebForm1.TWebForm1" %>
<%@ Register TagPrefix="uc" TagName="Login" Src="UserControlLogin.ascx" %>
<html>
<head><title>Login</title></head>
<body>
<form id="Form1" runat="server">
<uc:Login id="Login1" runat="server" />
</form>
</body>
</html>
