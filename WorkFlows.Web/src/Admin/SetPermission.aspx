<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.SetPermission" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <compon:GridViewEx ID="GrdAction" runat="server" OnDataSourceRequested="GrdAction_DataSourceRequested" OnRowCancelingEdit="GrdAction_RowCancelingEdit" OnRowDataBound="GrdAction_RowDataBound" OnRowEditing="GrdAction_RowEditing" OnRowUpdating="GrdAction_RowUpdating" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
