<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.ChangeEmployeesPassword" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Admin/UC/ChangeEmployeesPassword.ascx" TagPrefix="uc" TagName="ChangeEmployeesPassword" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:ChangeEmployeesPassword ID="ChangeEmployeesPassword1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
