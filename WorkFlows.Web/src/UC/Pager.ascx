<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.Pager" %>
<div>
<asp:DropDownList ID="ddlPageSize" runat="server" OnSelectedIndexChanged="ddlPageSize_SelectedIndexChanged" AutoPostBack="true">
    <asp:ListItem Value="10" />
    <asp:ListItem Value="20" />
    <asp:ListItem Value="50" />
    <asp:ListItem Value="100" />
</asp:DropDownList>
<asp:DropDownList ID="ddlPageNumber" runat="server" OnSelectedIndexChanged="ddlPageNumber_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblShowRecords" runat="server" />
</div>
