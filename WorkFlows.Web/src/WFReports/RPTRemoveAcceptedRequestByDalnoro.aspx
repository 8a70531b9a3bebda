<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.WFReports.RPTRemoveAcceptedRequestByDalnoro" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="Stimulsoft.Report.Web" TagPrefix="web" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/SelectManagers.ascx" TagPrefix="uc" TagName="SelectManagers" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:DatePicker ID="EditFromDate" runat="server" />
        <uc:DatePicker ID="EditToDate" runat="server" />
        <asp:Label ID="lblErr" runat="server" />
        <asp:Label ID="lblManagerCount" runat="server" />
        <asp:Button ID="showModalPopupServerOperatorButton" runat="server" OnClick="showModalPopupServerOperatorButton_Click" />
        <asp:Panel ID="panSearchEmployee" runat="server" />
        <div id="PnlprogrammaticPopup" runat="server"></div>
        <asp:ImageButton ID="BtnExit" runat="server" OnClick="BtnExit_Click" />
        <uc:SelectManagers ID="UC_SelectManagers1" runat="server" />
        <asp:Button ID="BtnShowReport" runat="server" OnClick="BtnShowReport_Click" />
        <web:StiWebViewer ID="StiWebViewer1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
