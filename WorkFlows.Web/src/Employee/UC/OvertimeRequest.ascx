<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.OvertimeRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<div>
<asp:HiddenField ID="hdnDuration" runat="server" />
<asp:Label ID="lblParallelApprove" runat="server" />
<asp:Label ID="lbl_SubmittedDate" runat="server" />
<asp:DropDownList ID="EditEzReason" runat="server" />
<asp:Label ID="lblStartDate" runat="server" />
<uc:DatePicker ID="EditStartDate" runat="server" />
<asp:Label ID="lblEndDate" runat="server" />
<uc:DatePicker ID="EditEndDate" runat="server" />
<asp:Label ID="lblOverTime" runat="server" />
<asp:TextBox ID="EditOverTime" runat="server" />
<ajaxco:MaskedEditExtender ID="EditOverTime_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="MaskedEditValidator5" runat="server" />
<tr id="trDailyOverType" runat="server"></tr>
<asp:TextBox ID="EditPrevTime" runat="server" />
<ajaxco:MaskedEditExtender ID="EditPrevTime_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="MaskedEditValidator6" runat="server" />
<asp:TextBox ID="EditAfterTime" runat="server" />
<ajaxco:MaskedEditExtender ID="EditAfterTime_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="MaskedEditValidator7" runat="server" />
<asp:TextBox ID="EditDescription" runat="server" />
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
<asp:Label ID="lblWarning" runat="server" />
<asp:Label ID="lblCountInfo" runat="server" />
<asp:Label ID="lblCountMonthInfo" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
