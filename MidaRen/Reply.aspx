<%@ Page language="c#" Codebehind="Reply.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Reply" ValidateRequest="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p>标题：<asp:Label id="Label1" runat="server" /></p>
<p>留言人：<asp:Label id="Label5" runat="server" /> 时间：<asp:Label id="Label3" runat="server" /></p>
<p><asp:Label id="Label2" runat="server" /></p>
<p>回复：<br><FTB:FreeTextBox id="Summary" runat="server" Rows="8" Columns="60" /></p>
<asp:Button id="Button1" runat="server" Text="回复" /> <asp:Button id="Button2" runat="server" Text="关闭" />
</form>
</body>
</html>
