<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.SearchEmp" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Src="~/UC/Pager.ascx" TagPrefix="uc" TagName="Pager" %>
<div>
<asp:TextBox ID="EditEmpNo" runat="server" />
<asp:TextBox ID="EditEmpName" runat="server" />
<asp:TextBox ID="EditEmpFamily" runat="server" />
<asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
<compon:GridViewEx ID="GrdEmployee" runat="server" OnDataSourceRequested="GrdEmployee_DataSourceRequested" OnSelectedIndexChanged="GrdEmployee_SelectedIndexChanged" AutoPostBack="true" />
<uc:Pager ID="custPager" runat="server" OnPageChanged="custPager_PageChanged" />
</div>
