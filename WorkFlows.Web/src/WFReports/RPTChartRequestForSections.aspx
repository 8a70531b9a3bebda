<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.WFReports.RPTChartRequestForSections" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="Stimulsoft.Report.Web" TagPrefix="web" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <asp:RadioButton ID="Rb_ShowMonth" runat="server" />
        <asp:DropDownList ID="EditYearMonthFrom" runat="server" />
        <asp:DropDownList ID="EditMonthFrom" runat="server" />
        <asp:DropDownList ID="EditYearMonthTo" runat="server" />
        <asp:DropDownList ID="EditMonthTo" runat="server" />
        <asp:RadioButton ID="Rb_ShowWeek" runat="server" />
        <asp:DropDownList ID="EditYearWeek" runat="server" />
        <asp:DropDownList ID="EditMonthWeek" runat="server" />
        <asp:DropDownList ID="EditFromWeek" runat="server" />
        <asp:DropDownList ID="EditToWeek" runat="server" />
        <asp:DropDownList ID="EditSections" runat="server" />
        <asp:CheckBoxList ID="EditCards" runat="server" />
        <asp:ImageButton ID="BtnShowReport" runat="server" OnClick="BtnShowReport_Click" />
        <asp:Label ID="lblErr" runat="server" />
        <web:StiWebViewer ID="StiWebViewer1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
