<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.InsertManagers" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Admin/UC/InsertManagers.ascx" TagPrefix="uc" TagName="InsertManagers" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:InsertManagers ID="InsertManagers1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
