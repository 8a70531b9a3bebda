<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.Conferment" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <tr id="trManager" runat="server"></tr>
        <asp:DropDownList ID="Edit_Managers" runat="server" OnSelectedIndexChanged="Edit_Managers_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="EditActions" runat="server" OnSelectedIndexChanged="EditActions_SelectedIndexChanged" AutoPostBack="true" />
        <asp:DropDownList ID="EditSections" runat="server" />
        <uc:DatePicker ID="Edit_FDate" runat="server" />
        <uc:DatePicker ID="Edit_TDate" runat="server" />
        <asp:DropDownList ID="Edit_Emp_No" runat="server" />
        <asp:Label ID="lblErr" runat="server" />
        <asp:Button ID="BtnOk" runat="server" OnClick="BtnOk_Click" />
        <table id="tblsearch" runat="server"></table>
        <asp:TextBox ID="EditEmNo" runat="server" />
        <asp:TextBox ID="EditEmFamily" runat="server" />
        <asp:TextBox ID="EditEmName" runat="server" />
        <asp:TextBox ID="EditSection" runat="server" />
        <asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
        <compon:GridViewEx ID="GrdConferment" runat="server" OnDataSourceRequested="GrdConferment_DataSourceRequested" OnRowCommand="GrdConferment_RowCommand" OnRowDataBound="GrdConferment_RowDataBound" OnSelectedIndexChanged="GrdConferment_SelectedIndexChanged" AutoPostBack="true" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
