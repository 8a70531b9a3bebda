<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.LimitManager" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Admin/UC/ucLimitManager.ascx" TagPrefix="uc" TagName="ucLimitManager" %>
<%@ Register Src="~/UC/SearchEmp.ascx" TagPrefix="uc" TagName="SearchEmp" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <div id="PnlprogrammaticPopup" runat="server"></div>
        <asp:Panel ID="Panel6" runat="server" />
        <asp:Panel ID="Panel7" runat="server" />
        <asp:ImageButton ID="BtnExit" runat="server" OnClick="BtnExit_Click" />
        <asp:Panel ID="panSearchEmployee" runat="server" />
        <uc:SearchEmp ID="UC_SearchEmp1" runat="server" />
        <asp:Label ID="lblSec" runat="server" />
        <asp:DropDownList ID="Edit_Rade" runat="server" />
        <asp:Label ID="lblCurrentManager" runat="server" />
        <asp:CheckBox ID="chbSetManager" runat="server" />
        <asp:CheckBox ID="chbSetConferment" runat="server" />
        <asp:DropDownList ID="Edit_EmpManager" runat="server" OnSelectedIndexChanged="Edit_EmpManager_SelectedIndexChanged" AutoPostBack="true" />
        <asp:Button ID="showModalPopup" runat="server" OnClick="showModalPopupServerOperatorButton_Click" />
        <asp:Label ID="lblManagerRequestInfo" runat="server" />
        <asp:Label ID="lblSectionBoudget1" runat="server" />
        <asp:TextBox ID="Edit_MaxOverTimePerSection" runat="server" />
        <asp:Label ID="lblSectionBoudget2" runat="server" />
        <asp:CheckBox ID="chbSetNiabati" runat="server" />
        <asp:CheckBox ID="chbPrintAccess" runat="server" />
        <uc:ucLimitManager ID="ucLimitManager1" runat="server" />
        <asp:Button ID="Btn_Save" runat="server" OnClick="Btn_Save_Click" />
        <asp:Button ID="BtnCancel" runat="server" OnClick="BtnCancel_Click" />
        <asp:Button ID="Btn_SaveAll" runat="server" OnClick="Btn_SaveAll_Click" />
        <asp:Label ID="lblError" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
