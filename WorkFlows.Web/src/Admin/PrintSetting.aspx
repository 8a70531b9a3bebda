<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.PrintSetting" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:DropDownList ID="EditActions" runat="server" />
        <asp:TextBox ID="EditHeaderName" runat="server" />
        <asp:TextBox ID="EditContext" runat="server" />
        <asp:Label ID="lblError" runat="server" />
        <asp:Button ID="btnNew" runat="server" OnClick="btnNew_Click" />
        <asp:Button ID="btnSave" runat="server" OnClick="btnSave_Click" />
        <asp:Repeater ID="rptPritSetting" runat="server" OnItemCommand="rptPritSetting_ItemCommand" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
