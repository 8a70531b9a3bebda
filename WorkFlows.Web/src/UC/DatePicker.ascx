<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.DatePicker" %>
<div>
<asp:Label ID="lblCaption" runat="server" />
<asp:TextBox ID="AnotherDate2" runat="server" />
<asp:Image ID="img1" runat="server" />
</div>
