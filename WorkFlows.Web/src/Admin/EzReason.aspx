<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.EzReason" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:TextBox ID="EditReasonCode" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" />
        <asp:TextBox ID="EditBaseValue" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" />
        <asp:Label ID="lblErr" runat="server" />
        <asp:Button ID="BtnDelete" runat="server" OnClick="BtnDelete_Click" />
        <asp:Button ID="BtnSave" runat="server" OnClick="BtnSave_Click" />
        <asp:Button ID="BtnCancel" runat="server" OnClick="BtnCancel_Click" />
        <asp:Button ID="btnExit" runat="server" OnClick="btnExit_Click" />
        <compon:GridViewEx ID="GrdBaseInfo" runat="server" OnDataSourceRequested="GrdBaseInfo_DataSourceRequested" OnSelectedIndexChanged="GrdBaseInfo_SelectedIndexChanged" AutoPostBack="true" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
