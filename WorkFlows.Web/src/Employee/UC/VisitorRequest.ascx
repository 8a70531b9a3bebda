<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.VisitorRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<div>
<asp:Label ID="lblParallelApprove" runat="server" />
<asp:Label ID="lbl_SubmittedDate" runat="server" />
<uc:DatePicker ID="EditRequestDate" runat="server" />
<asp:TextBox ID="EditStartTime" runat="server" />
<asp:TextBox ID="EditDuration" runat="server" />
<asp:Label ID="lblEndTime" runat="server" />
<asp:TextBox ID="EditEndTime" runat="server" />
<asp:Label ID="lblEndTime_Shift" runat="server" />
<asp:TextBox ID="Edit_FullName" runat="server" />
<asp:TextBox ID="Edit_NationalId" runat="server" />
<asp:TextBox ID="Edit_Mobile" runat="server" />
<asp:TextBox ID="Edit_GuestCount" runat="server" />
<asp:TextBox ID="Edit_ReserveText1" runat="server" />
<asp:TextBox ID="Edit_Description" runat="server" />
<table><tr id="trTerm1" runat="server">
<td><asp:DropDownList ID="EditTermCode1" runat="server" OnSelectedIndexChanged="EditTermCode1_SelectedIndexChanged" AutoPostBack="true" /></td>
<td id="tdRestTitle1" runat="server"></td>
<td id="tdRestCode1" runat="server"><asp:DropDownList ID="EditRestCode1" runat="server" OnSelectedIndexChanged="EditRestCode1_SelectedIndexChanged" AutoPostBack="true" /></td>
<td><asp:DropDownList ID="EditMealCode1" runat="server" /></td>
<td><asp:TextBox ID="Edit_NumberOfFish1" runat="server" /></td>
</tr></table>
<table><tr id="trTerm2" runat="server">
<td><asp:DropDownList ID="EditTermCode2" runat="server" OnSelectedIndexChanged="EditTermCode2_SelectedIndexChanged" AutoPostBack="true" /></td>
<td id="tdRestTitle2" runat="server"></td>
<td id="tdRestCode2" runat="server"><asp:DropDownList ID="EditRestCode2" runat="server" OnSelectedIndexChanged="EditRestCode2_SelectedIndexChanged" AutoPostBack="true" /></td>
<td><asp:DropDownList ID="EditMealCode2" runat="server" /></td>
<td><asp:TextBox ID="Edit_NumberOfFish2" runat="server" /></td>
</tr></table>
<asp:Label ID="lblErr" runat="server" />
<asp:Button ID="BtnOK" runat="server" OnClick="BtnOk_Click" />
<asp:Button ID="BtnDelete" runat="server" OnClick="BtnDelete_Click" />
<asp:Button ID="BtnCancel" runat="server" OnClick="BtnCancel_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
