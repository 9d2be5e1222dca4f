<%@ Page language="c#" Codebehind="Admin_Login.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Admin_Login" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="index.aspx">返回留言板</a></p>
<table>
<tr><td>管理员：</td><td><asp:TextBox id="TextBox1" runat="server" /></td></tr>
<tr><td>密码：</td><td><asp:TextBox id="TextBox2" runat="server" TextMode="Password" /></td></tr>
</table>
<asp:Button id="Button1" runat="server" Text="登录" />
</form>
</body>
</html>
