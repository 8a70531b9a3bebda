<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.InOutCorrectionRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/SelectDataFile.ascx" TagPrefix="uc" TagName="SelectDataFile" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<div>
<uc:SelectDataFile ID="ucSelectDataFile" runat="server" />
<asp:Label ID="lblParallelApprove" runat="server" />
<uc:DatePicker ID="EditRequestDate" runat="server" />
<asp:Label ID="lbl_SubmittedDate" runat="server" />
<asp:TextBox ID="EditOldTime" runat="server" />
<ajaxco:MaskedEditExtender ID="EditOldTime_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="MaskedEditValidator6" runat="server" />
<asp:Button ID="BtnSowHours" runat="server" OnClick="BtnSowHours_Click" />
<asp:TextBox ID="EditNewTime" runat="server" />
<ajaxco:MaskedEditExtender ID="EditNewTime_MaskedEditExtender" runat="server" />
<ajaxco:MaskedEditValidator ID="MaskedEditValidator7" runat="server" />
<asp:TextBox ID="Edit_Description" runat="server" />
<asp:Label ID="lblEmpNo" runat="server" />
<asp:DropDownList ID="EditEmpNo" runat="server" />
<asp:Label ID="lblErr" runat="server" />
<asp:Button ID="BtnDelete" runat="server" OnClick="BtnDelete_Click" />
<asp:Button ID="BtnOk" runat="server" OnClick="BtnOk_Click" />
<asp:Button ID="BtnCancel" runat="server" OnClick="btnCancel_Click" />
<web:MainCls ID="_mc" runat="server" />
</div>
