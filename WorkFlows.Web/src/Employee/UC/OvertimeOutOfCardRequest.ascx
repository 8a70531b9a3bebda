<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.OvertimeOutOfCardRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<div>
<asp:HiddenField ID="hdnDuration" runat="server" />
<asp:Label ID="lblParallelApprove" runat="server" />
<asp:Label ID="lbl_SubmittedDate" runat="server" />
<asp:DropDownList ID="EditEzReason" runat="server" />
<uc:DatePicker ID="EditStartDate" runat="server" />
<uc:DatePicker ID="EditEndDate" runat="server" />
<asp:Label ID="lblOverTime" runat="server" />
<asp:TextBox ID="EditOverTime" runat="server" />
<ajaxco:MaskedEditExtender ID="EditOverTime_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="MaskedEditValidator5" runat="server" />
<asp:TextBox ID="EditDescription" runat="server" />
<asp:Label ID="lblEmpNo" runat="server" />
<asp:DropDownList ID="EditEmpNo" runat="server" />
<asp:LinkButton ID="showModalPopup" runat="server" OnClick="showModalPopupServerOperatorButton_Click" />
<asp:Button ID="hiddenTargetControlForModalPopup" runat="server" />
<ajaxco:ModalPopupExtender ID="programmaticModalPopup" runat="server" />
<asp:Panel ID="programmaticPopup" runat="server" />
<asp:Panel ID="programmaticPopupDragHandle" runat="server" />
<asp:LinkButton ID="btnCheckAll" runat="server" OnClick="btnCheckAll_Click" />
<asp:LinkButton ID="btnRevers" runat="server" OnClick="btnRevers_Click" />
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
