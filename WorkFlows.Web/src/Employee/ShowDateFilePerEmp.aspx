<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.ShowDateFilePerEmp" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:Label ID="LblReqCaption" runat="server" />
        <asp:DropDownList ID="EditSections" runat="server" />
        <uc:DatePicker ID="Edit_Date" runat="server" />
        <asp:Button ID="BtnShow" runat="server" OnClick="BtnShow_Click" />
        <input type="hidden" id="HdnValues" runat="server" />
        <asp:Button ID="btnExportToExcel" runat="server" OnClick="btnExportToExcel_Click" />
        <compon:GridViewEx ID="GrdShowDataFile" runat="server" OnDataSourceRequested="GrdShowDataFile_DataSourceRequested" OnRowDataBound="GrdShowDataFile_RowDataBound" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
