<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.WardenControl" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/WardenControl.ascx" TagPrefix="uc" TagName="WardenControl" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:WardenControl ID="UC_Control1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
