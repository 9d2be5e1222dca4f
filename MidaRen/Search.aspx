<%@ Page language="c#" Codebehind="Search.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Search" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="index.aspx">查看留言</a> | <a href="Write.aspx">签写留言</a> | <a href="Search.aspx">搜索留言</a> | <a href="help.aspx">帮助</a> | <a href="Admin_Login.aspx">管理</a></p>
<p>关键字：<asp:TextBox id="TextBox1" runat="server" /> <asp:Button id="Button1" runat="server" Text="搜索" /></p>
</form>
</body>
</html>
