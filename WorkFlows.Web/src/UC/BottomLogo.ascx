<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.BottomLogo" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<web:MainCls ID="_mc" runat="server" />
<div id="ver" runat="server"></div>
<div id="appSerial" runat="server"></div>
<asp:Label ID="Label1" runat="server" />
<div id="errorMsg" runat="server"></div>
<asp:Label ID="lblDateTime" runat="server" />
</div>
