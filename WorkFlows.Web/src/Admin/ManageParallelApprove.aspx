<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.ManageParallelApprove" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/SearchEmp.ascx" TagPrefix="uc" TagName="SearchEmp" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <div id="PnlprogrammaticPopup" runat="server"></div>
        <asp:Panel ID="Panel6" runat="server" />
        <asp:Panel ID="Panel7" runat="server" />
        <asp:ImageButton ID="BtnExit" runat="server" OnClick="BtnExit_Click" />
        <asp:Panel ID="panSearchEmployee" runat="server" />
        <uc:SearchEmp ID="UC_SearchEmp1" runat="server" />
        <asp:RadioButtonList ID="rblAccessDomain" runat="server" OnSelectedIndexChanged="rblAccessDomain_SelectedIndexChanged" AutoPostBack="true" />
        <div id="divInfo" runat="server"></div>
        <div id="divParallelForCards" runat="server"></div>
        <asp:DropDownList ID="cmbCards" runat="server" OnSelectedIndexChanged="cmbCards_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Label ID="lblUp" runat="server" />
        <asp:TextBox ID="EditLimitDuration" runat="server" />
        <ajaxco:MaskedEditExtender ID="EditLimitDuration_MaskedEditExtender" runat="server" />
        <asp:Label ID="lblRequire" runat="server" />
        <asp:DropDownList ID="cmbEmployee" runat="server" OnSelectedIndexChanged="cmbEmployee_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="showModalPopup" runat="server" OnClick="showModalPopupServerOperatorButton_Click" />
        <asp:DropDownList ID="cmbSection" runat="server" />
        <uc:DatePicker ID="EditStartDate" runat="server" />
        <asp:Label ID="lblError" runat="server" />
        <asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" />
        <compon:GridViewEx ID="GrdParallelApprove" runat="server" OnDataSourceRequested="GrdParallelApprove_DataSourceRequested" OnRowDataBound="GrdParallelApprove_RowDataBound" OnRowDeleting="GrdParallelApprove_RowDeleting" OnSelectedIndexChanged="GrdParallelApprove_SelectedIndexChanged" AutoPostBack="true" />
        <div id="divParallelForSection" runat="server"></div>
        <asp:DropDownList ID="ddlSection" runat="server" />
        <asp:DropDownList ID="ddlEmpNo" runat="server" OnSelectedIndexChanged="ddlEmpNo_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="btnSelectEmpForSection" runat="server" OnClick="btnSelectEmpForSection_Click" />
        <uc:DatePicker ID="EditStartDateSection" runat="server" />
        <asp:Label ID="lblError2" runat="server" />
        <asp:Button ID="btnSaveSectionParallelApprove" runat="server" OnClick="btnSaveSectionParallelApprove_Click" />
        <compon:GridViewEx ID="grdSectionParallelApprove" runat="server" OnDataSourceRequested="grdSectionParallelApprove_DataSourceRequested" OnRowDeleting="grdSectionParallelApprove_RowDeleting" OnSelectedIndexChanged="grdSectionParallelApprove_SelectedIndexChanged" AutoPostBack="true" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
