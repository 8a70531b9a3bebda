<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.ShowFlow" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<div id="divRequestId" runat="server"></div>
<div id="divParallelApprove" runat="server"></div>
<asp:Repeater ID="ParallelApproveRepeater" runat="server" />
<div id="divFlow" runat="server"></div>
<asp:Repeater ID="FlowRepeater" runat="server" />
<asp:Button ID="btnClose" runat="server" OnClick="btnClose_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
