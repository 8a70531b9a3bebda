<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.SelectEzReason" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<div>
<asp:Button ID="btnSelect" runat="server" OnClick="btnSelect_OnClick" />
<div id="Pnl_Container" runat="server"></div>
<asp:TextBox ID="EditReasonCode" runat="server" />
<asp:TextBox ID="EditTitle" runat="server" />
<asp:ImageButton ID="BtnSearch" runat="server" OnClick="BtnSearch_Click" />
<compon:GridViewEx ID="GrdSeletor" runat="server" OnDataSourceRequested="GrdSeletor_DataSourceRequested" />
<asp:Button ID="BtnOk" runat="server" OnClick="BtnOk_Click" />
<asp:Button ID="BtnCancel" runat="server" OnClick="BtnCancel_Click" />
</div>
