<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.ManageNews" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:ImageButton ID="BtnAdd" runat="server" OnClick="BtnAdd_Click" />
        <table id="tblInsertData" runat="server"></table>
        <asp:TextBox ID="EditLead" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" />
        <asp:TextBox ID="EditNewsValue" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" />
        <uc:DatePicker ID="EditStartDate" runat="server" />
        <uc:DatePicker ID="EditEndDate" runat="server" />
        <asp:CheckBox ID="EditIsActive" runat="server" />
        <asp:Label ID="lblErr" runat="server" />
        <asp:ValidationSummary ID="ValidationSummary1" runat="server" />
        <asp:Button ID="BtnSave" runat="server" OnClick="BtnSave_Click" />
        <asp:Button ID="BtnDelete" runat="server" OnClick="BtnDelete_Click" />
        <asp:Button ID="BtnCancel" runat="server" OnClick="BtnCancel_Click" />
        <compon:GridViewEx ID="GrdNews" runat="server" OnDataSourceRequested="GrdNews_DataSourceRequested" OnSelectedIndexChanged="GrdNews_SelectedIndexChanged" AutoPostBack="true" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
