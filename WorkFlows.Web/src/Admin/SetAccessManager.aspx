<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.SetAccessManager" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:TreeView ID="TRVOrgChart" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
