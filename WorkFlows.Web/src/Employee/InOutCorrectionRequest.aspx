<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.InOutCorrectionRequest" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/InOutCorrectionRequest.ascx" TagPrefix="uc" TagName="InOutCorrectionRequest" %>
<%@ Register Src="~/Employee/UC/Requests.ascx" TagPrefix="uc" TagName="Requests" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <div id="PnlprogrammaticPopup" runat="server"></div>
        <asp:Label ID="LblDesc" runat="server" />
        <uc:InOutCorrectionRequest ID="InOutCorrectionRequest1" runat="server" />
        <uc:Requests ID="Requests1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
