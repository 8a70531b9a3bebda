<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.WFReports.RPTLog" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="Stimulsoft.Report.Web" TagPrefix="web" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:DatePicker ID="EditFromDate" runat="server" />
        <uc:DatePicker ID="EditToDate" runat="server" />
        <asp:ImageButton ID="BtnShowReport" runat="server" OnClick="BtnShowReport_Click" />
        <web:StiWebViewer ID="StiWebViewer1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
