<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.SelectDataFile" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<asp:ImageButton ID="BtnOkHours" runat="server" OnClick="BtnOkHours_Click" />
<asp:Label ID="lblTitle" runat="server" />
<asp:BulletedList ID="BLdatafile" runat="server" OnClick="BLdatafile_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
