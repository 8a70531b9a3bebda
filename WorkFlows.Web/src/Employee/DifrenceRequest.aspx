<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.DifrenceRequest" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:DropDownList ID="EditOperation" runat="server" OnSelectedIndexChanged="EditOperation_SelectedIndexChanged" AutoPostBack="true" />
        <asp:TextBox ID="EditEmpInfo" runat="server" />
        <asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
        <asp:DropDownList ID="EditSections" runat="server" OnSelectedIndexChanged="EditSections_SelectedIndexChanged" AutoPostBack="true" />
        <uc:DatePicker ID="EditFromDate" runat="server" />
        <uc:DatePicker ID="EditToDate" runat="server" />
        <compon:GridViewEx ID="GrdList" runat="server" OnDataSourceRequested="GrdList_DataSourceRequested" OnRowDataBound="GrdList_RowDataBound" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
