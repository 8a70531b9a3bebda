<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.UC.ChangeEmployeesPassword" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/ChangePass.ascx" TagPrefix="uc" TagName="ChangePass" %>
<div>
<div id="Div_ChangePass" runat="server"></div>
<uc:ChangePass ID="ChangePass1" runat="server" OnCancelUserControl="ChangePass1_CancelUserControl" />
<asp:TextBox ID="EditEmpNo" runat="server" />
<asp:TextBox ID="EditEmpFamily" runat="server" />
<asp:TextBox ID="EditEmpName" runat="server" />
<asp:TextBox ID="EditSection" runat="server" />
<asp:ImageButton ID="BtnSearchEmp" runat="server" OnClick="BtnSearchEmp_Click" />
<compon:GridViewEx ID="GrdEmployee" runat="server" OnDataSourceRequested="GrdEmployee_DataSourceRequested" />
<asp:Label ID="lblMsg" runat="server" />
<asp:Button ID="btnSetPassword" runat="server" OnClick="btnSetPassword_Click" />
<asp:CheckBox ID="chbSetOnlyNull" runat="server" />
<asp:Button ID="btnSetPasswordByPersNo" runat="server" OnClick="btnSetPasswordByPersNo_Click" />
<asp:Button ID="btnRemoveAllUsername" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
