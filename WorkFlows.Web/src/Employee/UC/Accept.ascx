<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.Accept" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<div>
<asp:Label ID="lblTitle" runat="server" />
<uc:DatePicker ID="EditSDate" runat="server" />
<uc:DatePicker ID="EditEDate" runat="server" />
<asp:TextBox ID="EditDuration" runat="server" />
<asp:Button ID="btnAccept" runat="server" OnClick="btnAccept_Click" />
<asp:Label ID="lblerror" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
