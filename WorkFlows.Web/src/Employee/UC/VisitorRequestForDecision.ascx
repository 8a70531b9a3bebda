<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.VisitorRequestForDecision" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/VisitorRequest.ascx" TagPrefix="uc" TagName="VisitorRequest" %>
<div>
<uc:VisitorRequest ID="VisitorRequest" runat="server" />
<asp:Button ID="btnClose" runat="server" OnClick="btnClose_Click" />
<asp:Button ID="BtnAccept" runat="server" OnClick="BtnAccept_Click" />
<asp:Button ID="BtnReject" runat="server" OnClick="BtnReject_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
