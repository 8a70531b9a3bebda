<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.SetAccessEmp" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:DropDownList ID="EditCards" runat="server" OnSelectedIndexChanged="EditCards_SelectedIndexChanged" AutoPostBack="true" />
        <asp:TextBox ID="EditEmNo" runat="server" />
        <asp:TextBox ID="EditEmFamily" runat="server" />
        <asp:TextBox ID="EditEmName" runat="server" />
        <asp:TextBox ID="EditSection" runat="server" />
        <asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
        <asp:TextBox ID="EditEmNo0" runat="server" />
        <asp:TextBox ID="EditEmFamily0" runat="server" />
        <asp:TextBox ID="EditEmName0" runat="server" />
        <asp:TextBox ID="EditSection0" runat="server" />
        <asp:ImageButton ID="BtnSearchEmp0" runat="server" OnClick="BtnSearchEmp0_Click" />
        <compon:GridViewEx ID="GrdFreeEmployees" runat="server" OnDataSourceRequested="GrdFreeEmployees_DataSourceRequested" />
        <asp:ImageButton ID="btnAdd" runat="server" OnClick="btnAdd_Click" />
        <asp:ImageButton ID="btnAddAll" runat="server" OnClick="btnAddAll_Click" />
        <asp:ImageButton ID="BtnDel" runat="server" OnClick="btnDel_Click" />
        <asp:ImageButton ID="BtnDelAll" runat="server" OnClick="BtnDelAll_Click" />
        <compon:GridViewEx ID="GrdUnFreeEmployees" runat="server" OnDataSourceRequested="GrdUnFreeEmployees_DataSourceRequested" />
        <div id="divCommon" runat="server"></div>
        <asp:Label ID="lblCommonCards" runat="server" />
        <asp:CheckBoxList ID="chb_RalatedCards" runat="server" OnSelectedIndexChanged="chb_RalatedCards_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="btnSaveCommon" runat="server" OnClick="btnSaveCommon_Click" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
