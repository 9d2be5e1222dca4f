<%@ Page language="c#" Codebehind="Admin_edit.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Edit" ValidateRequest="false" %>
<%@ Register TagPrefix="FTB" Namespace="FreeTextBoxControls" Assembly="FreeTextBox" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p>标题：<asp:TextBox id="TextBox1" runat="server" /></p>
<p>内容：<br><FTB:FreeTextBox id="Summary" runat="server" Rows="8" Columns="60" /></p>
<asp:Button id="Button1" runat="server" Text="保存" /> <asp:Button id="Button2" runat="server" Text="关闭" />
</form>
</body>
</html>
