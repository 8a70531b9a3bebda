<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.ForgottenInOutRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<div>
<asp:Label ID="lblParallelApprove" runat="server" />
<uc:DatePicker ID="EditForgetDate" runat="server" />
<asp:Label ID="lbl_SubmittedDate" runat="server" />
<asp:TextBox ID="EditTime" runat="server" />
<ajaxco:MaskedEditExtender ID="EditTime_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="MaskedEditValidator5" runat="server" />
<asp:Label ID="lblDuration" runat="server" />
<asp:TextBox ID="EditDuration" runat="server" />
<ajaxco:MaskedEditExtender ID="EditDuration_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="EditDuration_MaskedEditValidator" runat="server" />
<asp:Label ID="lblEndTime" runat="server" />
<asp:DropDownList ID="EditCards" runat="server" OnSelectedIndexChanged="EditCards_SelectedIndexChanged" AutoPostBack="true" />
<asp:TextBox ID="Edit_Description" runat="server" />
<asp:Label ID="lblEmpNo" runat="server" />
<asp:DropDownList ID="EditEmpNo" runat="server" OnSelectedIndexChanged="EditEmpNo_SelectedIndexChanged" AutoPostBack="true" />
<asp:LinkButton ID="showModalPopup" runat="server" OnClick="showModalPopupServerOperatorButton_Click" />
<asp:Button ID="hiddenTargetControlForModalPopup" runat="server" />
<ajaxco:ModalPopupExtender ID="programmaticModalPopup" runat="server" />
<asp:Panel ID="programmaticPopup" runat="server" />
<asp:Panel ID="programmaticPopupDragHandle" runat="server" />
<asp:Panel ID="Container" runat="server" />
<asp:CheckBoxList ID="EditGroupEmpNo" runat="server" />
<asp:LinkButton ID="BtnGroupOk" runat="server" OnClick="hideModalPopupViaServer_Click" />
<asp:LinkButton ID="BtnGroupCancel" runat="server" OnClick="hideModalPopupViaServer_Click" />
<asp:Label ID="lblErr" runat="server" />
<asp:Button ID="BtnDelete" runat="server" OnClick="BtnDelete_Click" />
<asp:Button ID="BtnOk" runat="server" OnClick="BtnOk_Click" />
<asp:Button ID="BtnCancel" runat="server" OnClick="btnCancel_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
