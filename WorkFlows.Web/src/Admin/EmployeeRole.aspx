<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.EmployeeRole" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:Label ID="lblCaption" runat="server" />
        <asp:TextBox ID="EditEmNo" runat="server" />
        <asp:TextBox ID="EditEmFamily" runat="server" />
        <asp:TextBox ID="EditEmName" runat="server" />
        <asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
        <asp:TextBox ID="EditSupervisorNo" runat="server" />
        <asp:TextBox ID="EditSupervisorFamily" runat="server" />
        <asp:TextBox ID="EditSupervisorName" runat="server" />
        <asp:ImageButton ID="BtnSearchSupervisor" runat="server" OnClick="BtnSearchSupervisor_Click" />
        <compon:GridViewEx ID="GrdEmployee" runat="server" OnDataSourceRequested="GrdEmployee_DataSourceRequested" />
        <asp:ImageButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
        <asp:ImageButton ID="btnDel" runat="server" OnClick="btnDel_Click" />
        <compon:GridViewEx ID="GrdSupervisor" runat="server" OnDataSourceRequested="GrdSupervisor_DataSourceRequested" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
