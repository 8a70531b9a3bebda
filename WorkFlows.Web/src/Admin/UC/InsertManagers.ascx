<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.UC.InsertManagers" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<tr id="Tr_Insert" runat="server"></tr>
<asp:TextBox ID="EditSectionName" runat="server" />
<asp:TextBox ID="EditManagerFamily" runat="server" />
<asp:ImageButton ID="BtnSearchManager" runat="server" OnClick="BtnSearchManager_Click" />
<asp:RadioButton ID="rbShowAll" runat="server" OnCheckedChanged="rbShowAll_CheckedChanged" AutoPostBack="true" />
<asp:RadioButton ID="rbShowHaveManager" runat="server" OnCheckedChanged="rbShowHaveManager_CheckedChanged" AutoPostBack="true" />
<asp:RadioButton ID="rbShowHaventManager" runat="server" OnCheckedChanged="rbShowHaventManager_CheckedChanged" AutoPostBack="true" />
<compon:GridViewEx ID="GrdManager" runat="server" OnDataSourceRequested="GrdManager_DataSourceRequested" OnRowDataBound="GrdManager_RowDataBound" OnSelectedIndexChanged="GrdManager_SelectedIndexChanged" AutoPostBack="true" />
<asp:Button ID="Btn_SetManagerKartabl" runat="server" OnClick="Btn_SetManagerKartabl_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
