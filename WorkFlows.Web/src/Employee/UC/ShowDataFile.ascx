<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.ShowDataFile" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<compon:GridViewEx ID="GrdShowDataFile" runat="server" OnDataSourceRequested="GrdShowDataFile_DataSourceRequested" OnRowDataBound="GrdShowDataFile_RowDataBound" />
<asp:Button ID="btnClose" runat="server" OnClick="btnClose_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
