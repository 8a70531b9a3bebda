<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.ChangeLogin" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/ChangePass.ascx" TagPrefix="uc" TagName="ChangePass" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:ChangePass ID="ChangePass1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
