<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.EmpRoleAccess" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:Label ID="lblCaption" runat="server" />
        <asp:Label ID="lblRoleName" runat="server" />
        <asp:DropDownList ID="Cmb_WFEmployeeRole" runat="server" OnSelectedIndexChanged="Cmb_WFEmployeeRole_SelectedIndexChanged" AutoPostBack="true" />
        <table id="tblConfig" runat="server"></table>
        <asp:CheckBox ID="Chb_JustShift" runat="server" />
        <asp:CheckBox ID="ChbIsShowRequest" runat="server" />
        <asp:CheckBox ID="ChbIsShowOvers" runat="server" />
        <asp:TextBox ID="Txt_DayCount" runat="server" />
        <ajaxco:MaskedEditExtender ID="Txt_DayCount_MaskedEditExtender" runat="server" />
        <asp:CheckBox ID="ChbIsShowReview" runat="server" />
        <uc:DatePicker ID="EditStartDate" runat="server" />
        <uc:DatePicker ID="EditEndDate" runat="server" />
        <asp:CheckBoxList ID="CHL_Actions" runat="server" />
        <asp:Label ID="lblErr" runat="server" />
        <asp:Button ID="BtnSave" runat="server" OnClick="BtnSave_Click" />
        <asp:RadioButtonList ID="rblAccessDomain" runat="server" OnSelectedIndexChanged="rblAccessDomain_SelectedIndexChanged" AutoPostBack="true" />
        <div id="divSection" runat="server"></div>
        <asp:Label ID="Label1" runat="server" />
        <asp:TextBox ID="EditSecNo" runat="server" />
        <asp:TextBox ID="EditSecTitle" runat="server" />
        <asp:ImageButton ID="divSection_BtnSearchUnEmp" runat="server" OnClick="divSection_BtnSearchUnEmp_Click" />
        <asp:TextBox ID="EditSecNo1" runat="server" />
        <asp:TextBox ID="EditSecTitle1" runat="server" />
        <asp:ImageButton ID="divSection_BtnSearchEmp" runat="server" OnClick="divSection_BtnSearchEmp_Click" />
        <compon:GridViewEx ID="divSection_GrdFreeSections" runat="server" OnDataSourceRequested="divSection_GrdFreeSections_DataSourceRequested" />
        <asp:ImageButton ID="divSection_btnAdd" runat="server" OnClick="divSection_btnAdd_Click" />
        <asp:ImageButton ID="divSection_BtnDel" runat="server" OnClick="divSection_btnDel_Click" />
        <compon:GridViewEx ID="divSection_GrdUnFreeSections" runat="server" OnDataSourceRequested="divSection_GrdUnFreeSections_DataSourceRequested" />
        <div id="divEmployee" runat="server"></div>
        <asp:Label ID="Label2" runat="server" />
        <asp:TextBox ID="EditEmpNo" runat="server" />
        <asp:TextBox ID="EditName" runat="server" />
        <asp:TextBox ID="EditFamily" runat="server" />
        <asp:TextBox ID="EditSection" runat="server" />
        <asp:ImageButton ID="ImageButton1" runat="server" OnClick="divEmployee_BtnSearchUnEmp_Click" />
        <asp:TextBox ID="EditEmpNo1" runat="server" />
        <asp:TextBox ID="EditName1" runat="server" />
        <asp:TextBox ID="EditFamily1" runat="server" />
        <asp:TextBox ID="EditSection1" runat="server" />
        <asp:ImageButton ID="ImageButton2" runat="server" OnClick="divEmployee_BtnSearchEmp_Click" />
        <compon:GridViewEx ID="divEmployee_GrdEmployees" runat="server" OnDataSourceRequested="divEmployee_GrdEmployees_DataSourceRequested" />
        <asp:ImageButton ID="divEmployee_btnAdd" runat="server" OnClick="divEmployee_btnAdd_Click" />
        <asp:ImageButton ID="divEmployee_btnDel" runat="server" OnClick="divEmployee_btnDel_Click" />
        <compon:GridViewEx ID="divEmployee_GrdSelectedEmployees" runat="server" OnDataSourceRequested="divEmployee_GrdSelectedEmployees_DataSourceRequested" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
