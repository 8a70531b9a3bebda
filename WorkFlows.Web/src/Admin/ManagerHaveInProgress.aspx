<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.ManagerHaveInProgress" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:TextBox ID="editManager" runat="server" />
        <asp:TextBox ID="EditCount" runat="server" />
        <ajaxco:MaskedEditExtender ID="EditCount_MaskedEditExtender" runat="server" />
        <asp:ImageButton ID="BtnFilter" runat="server" OnClick="BtnFilter_Click" />
        <asp:Label ID="lblInfo" runat="server" />
        <asp:Button ID="btnSendMail" runat="server" OnClick="btnSendMail_Click" />
        <compon:GridViewEx ID="GrdManagerHaveInProgress" runat="server" OnDataSourceRequested="GrdManagerHaveInProgress_DataSourceRequested" OnRowDataBound="GrdManagerHaveInProgress_RowDataBound" OnSelectedIndexChanged="GrdManagerHaveInProgress_SelectedIndexChanged" AutoPostBack="true" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
