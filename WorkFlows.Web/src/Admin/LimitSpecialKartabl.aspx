<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.LimitSpecialKartabl" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Admin/UC/ucLimitManager.ascx" TagPrefix="uc" TagName="ucLimitManager" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <div id="PnlprogrammaticPopup" runat="server"></div>
        <asp:DropDownList ID="Edit_EmpManager" runat="server" OnSelectedIndexChanged="Edit_EmpManager_SelectedIndexChanged" AutoPostBack="true" />
        <uc:ucLimitManager ID="ucLimitManager1" runat="server" />
        <asp:Button ID="Btn_Save" runat="server" OnClick="Btn_Save_Click" />
        <asp:Label ID="lblError" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
