<%@ Control Language="c#" AutoEventWireup="false" Codebehind="WebUserControl3.ascx.cs" Inherits="MidaRen.WebUserControl3" %>
<script language="javascript">
function Showanswer(id)
{
	window.open('Admin_answer.aspx?ID=' + id, 'answer', 'width=540,height=500');
}
</script>
<p>最新回复</p>
<asp:DataGrid id="DataGrid1" runat="server" AutoGenerateColumns="False" ShowHeader="False">
<Columns><asp:TemplateColumn><ItemTemplate>
<asp:Label id="label1" runat="server" /> <asp:LinkButton id="LinkButton2" runat="server" /> <asp:Label id="label3" runat="server" />
</ItemTemplate></asp:TemplateColumn></Columns>
</asp:DataGrid>
<p>未回复留言</p>
<asp:DataGrid id="DataGrid2" runat="server" AutoGenerateColumns="False" ShowHeader="False">
<Columns><asp:TemplateColumn><ItemTemplate>
<asp:Label id="label4" runat="server" /> <asp:LinkButton id="LinkButton1" runat="server" /> <asp:Label id="label6" runat="server" />
</ItemTemplate></asp:TemplateColumn></Columns>
</asp:DataGrid>
<p>最新公告</p>
<asp:DataList id="DataList1" runat="server">
<ItemTemplate><%# DataBinder.Eval(Container.DataItem,"usertitle") %></ItemTemplate>
</asp:DataList>
