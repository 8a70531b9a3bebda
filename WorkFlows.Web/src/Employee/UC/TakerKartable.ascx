<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.TakerKartable" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/VisitorRequestForDecision.ascx" TagPrefix="uc" TagName="VisitorRequestForDecision" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/Pager.ascx" TagPrefix="uc" TagName="Pager" %>
<div>
<div id="Pnl_Container" runat="server"></div>
<uc:VisitorRequestForDecision ID="VisitorRequestForDecision" runat="server" />
<uc:DatePicker ID="EditFromDate" runat="server" />
<uc:DatePicker ID="EditToDate" runat="server" />
<td id="tdAction" runat="server"></td>
<asp:ImageButton ID="BtnAcceptGrp" runat="server" OnClick="BtnAccept_Click" />
<asp:ImageButton ID="BtnRejectGrp" runat="server" OnClick="BtnReject_Click" />
<compon:GridViewEx ID="GrdList" runat="server" OnDataSourceRequested="GrdList_DataSourceRequested" OnRowDataBound="GrdList_RowDataBound" />
<uc:Pager ID="custPager" runat="server" OnPageChanged="custPager_PageChanged" />
<web:MainCls ID="_mc" runat="server" />
</div>
