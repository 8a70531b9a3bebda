<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.UC.InsertUsers" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<div>
<tr id="Tr_Insert" runat="server"></tr>
<asp:TextBox ID="Edit_Username" runat="server" />
<tr id="trChangePass" runat="server"></tr>
<asp:CheckBox ID="Chb_IsChangePass" runat="server" OnCheckedChanged="Chb_IsChangePass_CheckedChanged" AutoPostBack="true" />
<asp:TextBox ID="Edit_Password" runat="server" />
<asp:TextBox ID="Edit_Password0" runat="server" />
<uc:DatePicker ID="Edit_ExpireDate" runat="server" />
<asp:Button ID="BtnDelete" runat="server" OnClick="BtnDelete_Click" />
<asp:Button ID="BtnNew" runat="server" OnClick="BtnNew_Click" />
<asp:Button ID="BtnOk" runat="server" OnClick="BtnOk_Click" />
<asp:CompareValidator ID="CompareValidator1" runat="server" />
<asp:Label ID="lblConfirm" runat="server" />
<asp:TextBox ID="EditUsername" runat="server" />
<asp:ImageButton ID="BtnSearchUsers" runat="server" OnClick="BtnSearchManager_Click" />
<compon:GridViewEx ID="GrdUsers" runat="server" OnDataSourceRequested="GrdUsers_DataSourceRequested" OnRowDataBound="GrdUsers_RowDataBound" OnSelectedIndexChanged="GrdUsers_SelectedIndexChanged" AutoPostBack="true" />
<web:MainCls ID="_mc" runat="server" />
</div>
