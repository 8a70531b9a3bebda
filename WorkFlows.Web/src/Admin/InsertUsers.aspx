<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.InsertUsers" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Admin/UC/InsertUsers.ascx" TagPrefix="uc" TagName="InsertUsers" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:InsertUsers ID="InsertUsers1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
