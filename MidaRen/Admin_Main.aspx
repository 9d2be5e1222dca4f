<%@ Page language="c#" Codebehind="Admin_Main.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Admin_Main" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Admin_Main.aspx">站点设置</a> | <a href="Admin_Index.aspx">留言管理</a> | <a href="Admin_bulletin.aspx">发布公告</a> | <a href="index.aspx">返回留言板</a></p>
<table>
<tr><td>站点名称：</td><td><asp:TextBox id="TextBox1" runat="server" /></td></tr>
<tr><td>主页地址：</td><td><asp:TextBox id="TextBox2" runat="server" /></td></tr>
<tr><td>管理员：</td><td><asp:TextBox id="TextBox3" runat="server" /></td></tr>
<tr><td>密码：</td><td><asp:TextBox id="TextBox4" runat="server" /></td></tr>
<tr><td>确认密码：</td><td><asp:TextBox id="TextBox5" runat="server" /></td></tr>
<tr><td>管理员邮件：</td><td><asp:TextBox id="TextBox6" runat="server" /></td></tr>
<tr><td>每页留言数：</td><td><asp:TextBox id="TextBox7" runat="server" /></td></tr>
<tr><td>留言最大字数：</td><td><asp:TextBox id="TextBox8" runat="server" /></td></tr>
<tr><td>公告：</td><td><asp:TextBox id="TextBox9" runat="server" TextMode="MultiLine" Rows="3" Columns="40" /></td></tr>
<tr><td>禁止访问的地址：</td><td><asp:TextBox id="TextBox10" runat="server" />（用逗号分隔）</td></tr>
<tr><td>访问量：</td><td><asp:TextBox id="TextBox11" runat="server" /></td></tr>
<tr><td>锁定留言板：</td><td><asp:RadioButtonList id="RadioButtonList1" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="0">开放</asp:ListItem>
<asp:ListItem Value="1">锁定，暂停留言</asp:ListItem>
</asp:RadioButtonList></td></tr>
<tr><td>新留言：</td><td><asp:RadioButtonList id="RadioButtonList2" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="1">直接显示</asp:ListItem>
<asp:ListItem Value="0">审核后显示</asp:ListItem>
</asp:RadioButtonList></td></tr>
</table>
<asp:Button id="Button1" runat="server" Text="保存" /> <asp:Button id="Button2" runat="server" Text="取消" />
</form>
</body>
</html>
