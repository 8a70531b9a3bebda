<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Print.UC.PrintDailyDutyRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<asp:Image ID="imgLogoDaily" runat="server" />
<asp:Label ID="lblDailyTitle" runat="server" />
<asp:Label ID="lblDailySubmitDate" runat="server" />
<asp:Label ID="lblDailyRequestId" runat="server" />
<asp:Label ID="lblDailyCompnay" runat="server" />
<asp:Label ID="lblDailyFullNameTile" runat="server" />
<asp:Label ID="lblDailyFullName" runat="server" />
<asp:Label ID="lblDailyEmpNo" runat="server" />
<asp:Label ID="lblDailyPosition" runat="server" />
<asp:Label ID="lblDailySection" runat="server" />
<asp:Label ID="lblDailyDuration" runat="server" />
<asp:Label ID="lblDailyDescription" runat="server" />
<asp:Label ID="lblDailyStartDate" runat="server" />
<asp:Label ID="lblDailyEndDate" runat="server" />
<asp:Label ID="lblDailyAttachment" runat="server" />
<asp:Label ID="lblDailyCardTitle" runat="server" />
<asp:Label ID="ResCount1" runat="server" />
<asp:Label ID="lblResCount1" runat="server" />
<asp:Label ID="ResCount2" runat="server" />
<asp:Label ID="lblResCount2" runat="server" />
<tr id="trDailyDuty1" runat="server"></tr>
<asp:Label ID="lblSource" runat="server" />
<asp:Label ID="lblDistination" runat="server" />
<tr id="trDailyDuty2" runat="server"></tr>
<asp:Label ID="lblDeviceWent" runat="server" />
<asp:Label ID="lblDeviceBack" runat="server" />
<tr id="trDailyDuty3" runat="server"></tr>
<asp:Label ID="lblLocationStatus" runat="server" />
<tr id="trDailyDutyTools" runat="server"></tr>
<asp:Label ID="lblDailyDutyTools" runat="server" />
<tr id="trDailyDutyTamin" runat="server"></tr>
<asp:Label ID="lblDailyDutyTamin" runat="server" />
<asp:Image ID="ImgDailyEmpSignature" runat="server" />
<asp:Label ID="lblDailyApprovalTitle" runat="server" />
<asp:Label ID="lblDailyApprovalDate" runat="server" />
<asp:Label ID="lblDailyManagerFullName" runat="server" />
<asp:Image ID="ImgDailyManagerSignature" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
