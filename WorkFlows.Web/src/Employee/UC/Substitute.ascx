<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.Substitute" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/UC/DatePicker.ascx" TagPrefix="uc" TagName="DatePicker" %>
<%@ Register Src="~/UC/SearchEmp.ascx" TagPrefix="uc" TagName="SearchEmp" %>
<div>
<div id="PnlprogrammaticPopup" runat="server"></div>
<asp:Panel ID="Panel6" runat="server" />
<asp:Panel ID="Panel7" runat="server" />
<asp:ImageButton ID="BtnExit" runat="server" OnClick="BtnExit_Click" />
<asp:Panel ID="panSearchEmployee" runat="server" />
<uc:SearchEmp ID="UC_SearchEmp1" runat="server" />
<tr id="trManager" runat="server"></tr>
<asp:Label ID="lblManagerInfo" runat="server" />
<asp:Button ID="btnSelectManager" runat="server" OnClick="btnSelectManager_Click" />
<asp:Label ID="lblSubstituteInfo" runat="server" />
<asp:Button ID="btnSelectSubstitute" runat="server" OnClick="btnSelectSubstitute_Click" />
<uc:DatePicker ID="Edit_S_FDate" runat="server" />
<uc:DatePicker ID="Edit_S_TDate" runat="server" />
<asp:CheckBox ID="chbAvtive" runat="server" />
<asp:Label ID="lblErr" runat="server" />
<asp:Button ID="BtnOk" runat="server" OnClick="BtnOk_Click" />
<asp:TextBox ID="EditEmFamily" runat="server" />
<asp:ImageButton ID="BtnSearchUnEmp" runat="server" OnClick="BtnSearchUnEmp_Click" />
<compon:GridViewEx ID="GrdSubstitute" runat="server" OnDataSourceRequested="GrdSubstitute_DataSourceRequested" OnRowCommand="GrdSubstitute_RowCommand" OnRowDataBound="GrdSubstitute_RowDataBound" />
<web:MainCls ID="_mc" runat="server" />
</div>
