<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.ChangePass" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<asp:Panel ID="Pan" runat="server" />
<asp:Label ID="lblEmpNo" runat="server" />
<asp:Label ID="lblFullName" runat="server" />
<asp:TextBox ID="RTxt_UserName" runat="server" />
<tr id="trOldPass" runat="server"></tr>
<asp:TextBox ID="RTxt_OldPassword" runat="server" />
<asp:TextBox ID="RTxt_Pass" runat="server" />
<asp:TextBox ID="RTxt_Pass0" runat="server" />
<tr id="trIsEmail" runat="server"></tr>
<asp:CheckBox ID="chbIsEmail" runat="server" />
<asp:Label ID="lblErr" runat="server" />
<asp:LinkButton ID="BtnSave" runat="server" OnClick="BtnSave_Click" />
<asp:LinkButton ID="BtnCancel" runat="server" OnClick="BtnCancel_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
