<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.WFReports.RPTOverTime" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="Stimulsoft.Report.Web" TagPrefix="web" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/SelectEzReason.ascx" TagPrefix="uc" TagName="SelectEzReason" %>
<%@ Register Src="~/UC/SelectSections.ascx" TagPrefix="uc" TagName="SelectSections" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:DatePicker ID="EditFromDate" runat="server" />
        <uc:DatePicker ID="EditToDate" runat="server" />
        <uc:SelectEzReason ID="SelectEzReason1" runat="server" />
        <uc:SelectSections ID="SelectSections1" runat="server" />
        <asp:CheckBoxList ID="chbRequestStatus" runat="server" />
        <asp:CheckBoxList ID="chbRequestAction" runat="server" />
        <asp:RadioButtonList ID="rbReportMode" runat="server" />
        <asp:RadioButtonList ID="rbReportViewMode" runat="server" />
        <asp:ImageButton ID="BtnShowReport" runat="server" OnClick="BtnShowReport_Click" />
        <web:StiWebViewer ID="StiWebViewer1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
