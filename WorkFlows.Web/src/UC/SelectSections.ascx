<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.SelectSections" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<web:MainCls ID="_mc" runat="server" />
<asp:Button ID="btnSelect" runat="server" OnClick="btnSelect_OnClick" />
<div id="Pnl_Container" runat="server"></div>
<asp:TreeView ID="TRVOrgChart" runat="server" />
<asp:Button ID="BtnOk" runat="server" OnClick="BtnOk_Click" />
<asp:Button ID="BtnCancel" runat="server" OnClick="BtnCancel_Click" />
</div>
