<%@ Page language="c#" Codebehind="Write.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Write" ValidateRequest="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="index.aspx">查看留言</a> | <a href="Write.aspx">签写留言</a> | <a href="Search.aspx">搜索留言</a> | <a href="help.aspx">帮助</a> | <a href="Admin_Login.aspx">管理</a></p>
<p>公告：<asp:Label id="Label2" runat="server" /></p>
<table>
<tr><td>用户名：</td><td><asp:TextBox id="TextBox1" runat="server" /></td></tr>
<tr><td>个人主页：</td><td><asp:TextBox id="TextBox2" runat="server" Text="http://" /></td></tr>
<tr><td>电子邮件：</td><td><asp:TextBox id="TextBox3" runat="server" /></td></tr>
<tr><td>QQ号码：</td><td><asp:TextBox id="TextBox4" runat="server" /></td></tr>
<tr><td>头像：</td><td><asp:RadioButtonList id="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0" Selected="True">头像1</asp:ListItem>
<asp:ListItem Value="1">头像2</asp:ListItem>
<asp:ListItem Value="2">头像3</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td>标题：</td><td><asp:TextBox id="TextBox5" runat="server" /></td></tr>
<tr><td>内容：</td><td><FTB:FreeTextBox id="Summary" runat="server" Rows="8" Columns="60" /><br>（不超过<asp:Label id="Label1" runat="server" />字）</td></tr>
<tr><td>悄悄话：</td><td><asp:CheckBox id="CheckBox1" runat="server" Text="只有管理员能看到" /></td></tr>
<tr><td>查看码：</td><td><asp:TextBox id="TextBox6" runat="server" />（悄悄话被回复后，凭此码查看回复）</td></tr>
</table>
<asp:Button id="Button1" runat="server" Text="提交" /> <input id="Reset1" type="reset" value="重写" runat="server"> <asp:Button id="Button2" runat="server" Text="返回" />
</form>
</body>
</html>
