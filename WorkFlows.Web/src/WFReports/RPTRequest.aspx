<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.WFReports.RPTRequest" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="Stimulsoft.Report.Web" TagPrefix="web" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/SelectSections.ascx" TagPrefix="uc" TagName="SelectSections" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:DatePicker ID="EditFromDate" runat="server" />
        <uc:DatePicker ID="EditToDate" runat="server" />
        <asp:DropDownList ID="Dl_Actions" runat="server" />
        <asp:DropDownList ID="ddl_AcceptCode" runat="server" />
        <asp:DropDownList ID="ddl_IsFinalApproved" runat="server" />
        <uc:SelectSections ID="SelectSections1" runat="server" />
        <asp:ImageButton ID="BtnShowReport" runat="server" OnClick="BtnShowReport_Click" />
        <web:StiWebViewer ID="StiWebViewer1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
