<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.ForgottenInOutRequest" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/ForgottenInOutRequest.ascx" TagPrefix="uc" TagName="ForgottenInOutRequest" %>
<%@ Register Src="~/Employee/UC/Requests.ascx" TagPrefix="uc" TagName="Requests" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <div id="PnlprogrammaticPopup" runat="server"></div>
        <asp:Label ID="LblDesc" runat="server" />
        <uc:ForgottenInOutRequest ID="ForgottenInOutRequest1" runat="server" />
        <uc:Requests ID="Requests1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
