<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.OverAndInOut" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/Pager.ascx" TagPrefix="uc" TagName="Pager" %>
<div>
<asp:DropDownList ID="EditCards" runat="server" OnSelectedIndexChanged="EditCards_SelectedIndexChanged" AutoPostBack="true" />
<asp:TextBox ID="EditEmployee" runat="server" />
<asp:Button ID="btnExportToExcel" runat="server" OnClick="btnExportToExcel_Click" />
<table id="DivSearch" runat="server"></table>
<uc:DatePicker ID="EditFromDate" runat="server" />
<uc:DatePicker ID="EditToDate" runat="server" />
<asp:Label ID="lblPersNo" runat="server" />
<asp:TextBox ID="EditPersNo" runat="server" />
<asp:ImageButton ID="BtnSearch" runat="server" OnClick="BtnSearch_Click" />
<compon:GridViewEx ID="GrdRequestArchive" runat="server" OnDataSourceRequested="GrdRequestArchive_DataSourceRequested" OnRowDataBound="GrdRequestArchive_RowDataBound" />
<uc:Pager ID="custPager" runat="server" OnPageChanged="custPager_PageChanged" />
<web:MainCls ID="_mc" runat="server" />
</div>
