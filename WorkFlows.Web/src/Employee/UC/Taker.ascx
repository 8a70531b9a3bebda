<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.Taker" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<asp:HiddenField ID="hdn_TakerInfo" runat="server" />
<asp:Label ID="lbl" runat="server" />
<asp:TextBox ID="EditTakerEmpNo" runat="server" />
<input type="button" id="btn_GetTakerInfo" runat="server" />
<asp:Label ID="lblTakerInfo" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
