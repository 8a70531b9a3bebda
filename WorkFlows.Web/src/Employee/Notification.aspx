<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.Notification" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <div id="divLeft" runat="server"></div>
        <asp:Repeater ID="newsRepeater" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
