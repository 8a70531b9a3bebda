<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.WFReports.RPTTurnoverManager" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="Stimulsoft.Report.Web" TagPrefix="web" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:DatePicker ID="EditFromDate" runat="server" />
        <asp:DropDownList ID="EditOperations" runat="server" />
        <uc:DatePicker ID="EditToDate" runat="server" />
        <asp:CheckBox ID="IsShowRev" runat="server" />
        <asp:ImageButton ID="BtnShowReport" runat="server" OnClick="BtnShowReport_Click" />
        <asp:TextBox ID="EditEmpManager" runat="server" />
        <asp:TextBox ID="EditFullName" runat="server" />
        <asp:TextBox ID="EditTitle" runat="server" />
        <asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
        <compon:GridViewEx ID="GrdManager" runat="server" OnDataSourceRequested="GrdManager_DataSourceRequested" />
        <asp:Label ID="lblErr" runat="server" />
        <web:StiWebViewer ID="StiWebViewer1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
