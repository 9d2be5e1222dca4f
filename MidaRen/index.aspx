<%@ Page language="c#" Codebehind="index.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Index" %>
<%@ Register TagPrefix="uc1" TagName="WebUserControl3" Src="TopicFiles/WebUserControl3.ascx" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="index.aspx">查看留言</a> | <a href="Write.aspx">签写留言</a> | <a href="Search.aspx">搜索留言</a> | <a href="help.aspx">帮助</a> | <a href="Admin_Login.aspx">管理</a></p>
<table><tr><td valign="top">
<p><asp:Label id="Label10" runat="server" /> <asp:Label id="lblCurrentPage" runat="server" />
<asp:HyperLink id="lnkPrev" runat="server">上一页</asp:HyperLink> <asp:HyperLink id="lnkNext" runat="server">下一页</asp:HyperLink></p>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate>
<hr>
<asp:Label id="classid" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem,"id") %>' />
<asp:Label id="Label3" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem,"whisper") %>' />
<asp:Label id="Label7" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem,"replycode") %>' />
<b class="username"><%# DataBinder.Eval(Container.DataItem,"username") %></b>
<span class="usertime"><%# DataBinder.Eval(Container.DataItem,"usertime") %></span><br>
主页：<asp:HyperLink id="HyperLink1" runat="server" Target="_blank" Text='<%# DataBinder.Eval(Container.DataItem,"userurl") %>' />
邮件：<asp:HyperLink id="HyperLink2" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"usermail") %>' />
QQ：<asp:HyperLink id="HyperLink3" runat="server" Target="_blank" Text='<%# DataBinder.Eval(Container.DataItem,"userqq") %>' /><br>
标题：<b class="usertitle"><%# HttpUtility.HtmlEncode(DataBinder.Eval(Container.DataItem,"usertitle")) %></b>
<asp:Panel id="Panel2" runat="server" CssClass="usercontent"><%# DataBinder.Eval(Container.DataItem,"usercontent") %></asp:Panel>
<asp:Panel id="Panel1" runat="server" CssClass="reply">
回复（<%# DataBinder.Eval(Container.DataItem,"retime") %>）：<asp:Label id="Label4" runat="server" Text='<%# DataBinder.Eval(Container.DataItem,"recontent") %>' />
</asp:Panel>
<asp:Panel id="Panel3" runat="server" Visible="false">
悄悄话：<asp:Label id="Label5" runat="server" />
<asp:Panel id="Panel4" runat="server">
查看码：<asp:TextBox id="TextBox1" runat="server" /> <asp:Button id="Button1" runat="server" Text="查看回复" CommandName="Edit" />
</asp:Panel>
</asp:Panel>
</ItemTemplate>
</asp:DataList>
</td><td valign="top">
<uc1:WebUserControl3 id="WebUserControl31" runat="server" />
</td></tr></table>
</form>
</body>
</html>
