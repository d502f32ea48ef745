<%@ Page Language="C#" Inherits="Welcom.TWebForm2" %>
<html>
<head><title>Welcome</title></head>
<body>
<h1>Welcome!</h1>
</body>
</html>
