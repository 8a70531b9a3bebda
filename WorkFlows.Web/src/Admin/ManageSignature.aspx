<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.ManageSignature" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:Button ID="btnSaveFromFolder" runat="server" OnClick="btnSaveFromFolder_Click" />
        <asp:Label ID="lblMessage" runat="server" />
        <asp:DataList ID="dtlist" runat="server" />
        <asp:Button ID="cmdFirst" runat="server" OnClick="cmdFirst_Click" />
        <asp:Button ID="cmdPrev" runat="server" OnClick="cmdPrev_Click" />
        <asp:Label ID="lblCurrentPage" runat="server" />
        <asp:Button ID="cmdNext" runat="server" OnClick="cmdNext_Click" />
        <asp:Button ID="cmdLast" runat="server" OnClick="cmdLast_Click" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
