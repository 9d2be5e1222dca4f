<%@ Page language="c#" Codebehind="Admin_bulletin.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Bulletin" ValidateRequest="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Admin_Main.aspx">站点设置</a> | <a href="Admin_Index.aspx">留言管理</a> | <a href="Admin_bulletin.aspx">发布公告</a> | <a href="index.aspx">返回留言板</a></p>
<table>
<tr><td>QQ号码：</td><td><asp:TextBox id="TextBox1" runat="server" /></td></tr>
<tr><td>标题：</td><td><asp:TextBox id="TextBox2" runat="server" /></td></tr>
<tr><td>内容：</td><td><FTB:FreeTextBox id="Summary" runat="server" Rows="8" Columns="60" /></td></tr>
</table>
<asp:Button id="Button1" runat="server" Text="发布" /> <asp:Button id="Button2" runat="server" Text="清空" />
</form>
</body>
</html>
