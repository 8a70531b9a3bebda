<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Print.UC.PrintTimeRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<div id="DivPrintTime" runat="server"></div>
<asp:Image ID="imgLogoTime" runat="server" />
<asp:Label ID="lblTimeTitle" runat="server" />
<asp:Label ID="lblTimeSubmitDate" runat="server" />
<asp:Label ID="lblTimeRequestId" runat="server" />
<asp:Label ID="lblTimeCompnay" runat="server" />
<asp:Label ID="lblTimeSection" runat="server" />
<asp:Label ID="lblTimeStartDate" runat="server" />
<asp:Label ID="lblTimeStart" runat="server" />
<asp:Label ID="lblTimeDuration" runat="server" />
<asp:Label ID="lblTimeDescription" runat="server" />
<asp:Label ID="lblTimeEmpFullName" runat="server" />
<asp:Image ID="imgTimeSignatureEmp" runat="server" />
<asp:Label ID="lblTimeApprovalTitle" runat="server" />
<asp:Label ID="lblTimeApprovalDate" runat="server" />
<asp:Label ID="lblTimeManagerFullName" runat="server" />
<asp:Image ID="imgTimeSignatureManager" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
