<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.SelectManagers" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<div>
<asp:TextBox ID="EditEmpManager" runat="server" />
<asp:TextBox ID="EditFullName" runat="server" />
<asp:TextBox ID="EditTitle" runat="server" />
<asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
<compon:GridViewEx ID="GrdManager" runat="server" OnDataSourceRequested="GrdManager_DataSourceRequested" />
</div>
