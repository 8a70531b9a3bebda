<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.Login" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<asp:Panel ID="Pan_Login" runat="server" />
<asp:TextBox ID="RTxt_UserName" runat="server" />
<asp:TextBox ID="RTxt_Pass" runat="server" />
<tr id="trcaptcha" runat="server"></tr>
<asp:Image ID="Image1" runat="server" />
<tr id="trcaptchaValue" runat="server"></tr>
<asp:TextBox ID="txtimgcode" runat="server" />
<asp:Button ID="BtnLogin" runat="server" OnClick="Btn_Login_Click" />
<asp:Label ID="lblErr" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
