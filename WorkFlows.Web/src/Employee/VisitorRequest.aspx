<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.VisitorRequest" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/Requests.ascx" TagPrefix="uc" TagName="Requests" %>
<%@ Register Src="~/Employee/UC/VisitorRequest.ascx" TagPrefix="uc" TagName="VisitorRequest" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <div id="PnlprogrammaticPopup" runat="server"></div>
        <asp:Label ID="LblDesc" runat="server" />
        <uc:VisitorRequest ID="VisitorRequest1" runat="server" />
        <uc:Requests ID="Requests1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
