<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.Substitute" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/Substitute.ascx" TagPrefix="uc" TagName="Substitute" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:Substitute ID="UC_Substitute1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
