<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.TopLogo" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<web:MainCls ID="_mc" runat="server" />
<asp:Label ID="lblUserInfo" runat="server" />
<asp:Label ID="lblDateTime" runat="server" />
<asp:LinkButton ID="BtnSubStitute" runat="server" OnClick="BtnSubStitute_Click" />
<asp:LinkButton ID="BtnChangePass" runat="server" OnClick="BtnChangePass_Click" />
<asp:LinkButton ID="btnExit" runat="server" OnClick="btnExit_Click" />
</div>
