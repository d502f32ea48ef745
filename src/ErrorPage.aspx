<%@ Page Language="C#" Inherits="ErrorPage.TWebForm2" %>
<html>
<head><title>Error</title></head>
<body>
<asp:Label id="Label1" runat="server">The user name or password was wrong.</asp:Label>
</body>
</html>
