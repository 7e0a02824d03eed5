<%@ Page Language="C#" CodeBehind="auth.aspx.cs" Inherits="auth" %>
<html>
<body>
    <div id="divMessage" runat="server"></div>
</body>
</html>
