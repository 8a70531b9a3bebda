<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.WardenControl" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/ShowFlow.ascx" TagPrefix="uc" TagName="ShowFlow" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/Pager.ascx" TagPrefix="uc" TagName="Pager" %>
<div>
<div id="Pnl_Container" runat="server"></div>
<uc:ShowFlow ID="ShowFlowUC" runat="server" />
<asp:DropDownList ID="EditAction" runat="server" OnSelectedIndexChanged="EditAction_SelectedIndexChanged" AutoPostBack="true" />
<asp:DropDownList ID="EditSection" runat="server" />
<asp:DropDownList ID="EditStatus" runat="server" />
<asp:DropDownList ID="EditIsWardenCheck" runat="server" />
<asp:TextBox ID="EditEmployee" runat="server" />
<asp:Label ID="lblPersNo" runat="server" />
<asp:TextBox ID="EditPersNo" runat="server" />
<table id="DivSearch" runat="server"></table>
<uc:DatePicker ID="EditFromDate" runat="server" />
<uc:DatePicker ID="EditToDate" runat="server" />
<asp:LinkButton ID="BtnSearch" runat="server" OnClick="BtnSearch_Click" />
<asp:LinkButton ID="BtnShowChart" runat="server" OnClick="BtnShowChart_Click" />
<compon:GridViewEx ID="GrdRequestArchive" runat="server" OnDataSourceRequested="GrdRequestArchive_DataSourceRequested" OnRowCommand="GrdRequestArchive_RowCommand" OnRowDataBound="GrdRequestArchive_RowDataBound" />
<uc:Pager ID="custPager" runat="server" OnPageChanged="custPager_PageChanged" />
<web:MainCls ID="_mc" runat="server" />
</div>
