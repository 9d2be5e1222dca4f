<%@ Page language="c#" Codebehind="Admin_answer.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.answer" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p>标题：<asp:Label id="Label1" runat="server" /> 时间：<asp:Label id="Label3" runat="server" /></p>
<p><asp:Label id="Label2" runat="server" /></p>
<asp:Panel id="Panel1" runat="server">
<p>回复（<asp:Label id="Label5" runat="server" />）：<asp:Label id="Label4" runat="server" /></p>
</asp:Panel>
<asp:Button id="Button1" runat="server" Text="关闭" />
</form>
</body>
</html>
