<%@ Page language="c#" Codebehind="Admin_Index.aspx.cs" AutoEventWireup="false" Inherits="MidaRen.Admin_Index" %>
<html>
<head>
<meta http-equiv="Content-Type" content="text/html; charset=utf-8">
<title><%=PageTitle%></title>
<script language="javascript">
function ShowReply(id)
{
	window.open('Reply.aspx?ID=' + id, 'reply', 'width=600,height=500');
}
function ShowEdit(id)
{
	window.open('Admin_edit.aspx?ID=' + id, 'edit', 'width=600,height=500');
}
</script>
</head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="Admin_Main.aspx">站点设置</a> | <a href="Admin_Index.aspx">留言管理</a> | <a href="Admin_bulletin.aspx">发布公告</a> | <a href="index.aspx">返回留言板</a></p>
<p><asp:Label id="Label10" runat="server" /> <asp:Label id="lblCurrentPage" runat="server" />
<asp:HyperLink id="lnkPrev" runat="server">上一页</asp:HyperLink> <asp:HyperLink id="lnkNext" runat="server">下一页</asp:HyperLink></p>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate>
<hr>
<asp:Label id="classid" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem,"id") %>' />
<asp:Label id="Label3" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem,"whisper") %>' />
<asp:Label id="Label5" runat="server" Visible="false" Text='<%# DataBinder.Eval(Container.DataItem,"checked") %>' />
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
<asp:Button id="Button1" runat="server" Text="审核通过" CommandName="Edit" />
<asp:Button id="Button2" runat="server" Text="删除" CommandName="Delete" />
<asp:Button id="Button3" runat="server" Text="回复" />
<asp:Button id="Button4" runat="server" Text="编辑" />
</ItemTemplate>
</asp:DataList>
</form>
</body>
</html>
