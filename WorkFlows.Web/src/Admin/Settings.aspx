<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.Settings" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:TextBox ID="EditTolerance" runat="server" />
        <ajaxco:MaskedEditExtender ID="EditTolerance_MaskedEditExtender" runat="server" />
        <asp:TextBox ID="EditLimitMonthShowDaily" runat="server" />
        <asp:CheckBox ID="Chb_WFRequestMandeControl" runat="server" />
        <asp:TextBox ID="EditEzMaxDays" runat="server" />
        <asp:RangeValidator ID="Range1" runat="server" />
        <asp:CheckBox ID="Chb_OverDurationIsMandatory" runat="server" />
        <asp:CheckBox ID="Chb_ShowRemainKardex" runat="server" />
        <asp:CheckBox ID="Chb_EZChangeByManager" runat="server" />
        <asp:CheckBox ID="Chb_ShowRemainKardex0" runat="server" />
        <asp:CheckBox ID="Chb_WF_SMor_Duration_Need" runat="server" />
        <asp:CheckBox ID="chbParallelApprove" runat="server" />
        <asp:Label ID="lblStartDayNumber" runat="server" />
        <asp:RadioButton ID="rbExpireDay" runat="server" OnCheckedChanged="rbExpireDay_CheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="EditExpireDay" runat="server" />
        <asp:RadioButton ID="rbInCurrentMonth" runat="server" OnCheckedChanged="rbInCurrentMonth_CheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="EditInCurrentMonth" runat="server" />
        <asp:RadioButton ID="rbMonthDay" runat="server" OnCheckedChanged="rbMonthDay_CheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="EditMonthDay" runat="server" />
        <asp:Image ID="imgLogo" runat="server" />
        <asp:FileUpload ID="FileUploadControl" runat="server" />
        <asp:Label ID="lblErrLogo" runat="server" />
        <asp:CheckBox ID="Chb_WFHasMisionTools" runat="server" />
        <asp:CheckBox ID="Chb_WFHasMisionTamin" runat="server" />
        <asp:CheckBox ID="Chb_WFHasTimeInMisionDaily" runat="server" />
        <asp:CheckBox ID="Chb_ResCount1" runat="server" OnCheckedChanged="Chb_ResCount1_CheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="txt_ResCount1" runat="server" />
        <asp:CheckBox ID="Chb_ResCount2" runat="server" OnCheckedChanged="Chb_ResCount2_CheckedChanged" AutoPostBack="true" />
        <asp:TextBox ID="txt_ResCount2" runat="server" />
        <asp:Label ID="lblErr" runat="server" />
        <asp:Button ID="BtnSave" runat="server" OnClick="BtnSave_Click" />
        <asp:Button ID="btnUploadLogo" runat="server" OnClick="btnUploadLogo_Click" />
        <compon:GridViewEx ID="GrdDailyRequest" runat="server" OnDataSourceRequested="GrdDailyRequest_DataSourceRequested" OnRowCancelingEdit="GrdDailyRequest_RowCancelingEdit" OnRowEditing="GrdDailyRequest_RowEditing" OnRowUpdating="GrdDailyRequest_RowUpdating" />
        <compon:GridViewEx ID="GrdTimeRequest" runat="server" OnDataSourceRequested="GrdTimeRequest_DataSourceRequested" OnRowCancelingEdit="GrdTimeRequest_RowCancelingEdit" OnRowDataBound="GrdTimeRequest_RowDataBound" OnRowEditing="GrdTimeRequest_RowEditing" OnRowUpdating="GrdTimeRequest_RowUpdating" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
