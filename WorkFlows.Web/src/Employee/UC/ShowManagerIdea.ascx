<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.ShowManagerIdea" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<td id="tdGrdEmployees" runat="server"></td>
<compon:GridViewEx ID="GrdEmployees" runat="server" OnDataSourceRequested="GrdEmployees_DataSourceRequested" OnRowDataBound="GrdEmployees_RowDataBound" OnSelectedIndexChanged="GrdEmployees_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblDate" runat="server" />
<asp:TextBox ID="EditDesc" runat="server" />
<asp:Button ID="btnClose" runat="server" OnClick="btnClose_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
