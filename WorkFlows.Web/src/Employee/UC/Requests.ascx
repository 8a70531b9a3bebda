<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.UC.Requests" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Tools.Component" TagPrefix="compon" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<div id="PnlModal" runat="server"></div>
<asp:Label ID="LblDesc" runat="server" />
<asp:PlaceHolder ID="PH_Container" runat="server" />
<asp:Label ID="LblReqCaption" runat="server" />
<asp:ImageButton ID="BtnAddRequest" runat="server" OnClick="BtnAdd_Click" />
<asp:ImageButton ID="BtnDeleteRequest" runat="server" OnClick="BtnDeleteRequest_Click" />
<asp:ImageButton ID="BtnRefresh" runat="server" OnClick="BtnRefresh_Click" />
<asp:Label ID="lblCards" runat="server" />
<asp:DropDownList ID="EditCards" runat="server" OnSelectedIndexChanged="EditCards_SelectedIndexChanged" AutoPostBack="true" />
<asp:Label ID="lblFilterRequested" runat="server" />
<asp:DropDownList ID="EditFilterRequested" runat="server" OnSelectedIndexChanged="EditFilterRequested_SelectedIndexChanged" AutoPostBack="true" />
<asp:Button ID="BtnShowChart" runat="server" OnClick="BtnShowChart_Click" />
<compon:GridViewEx ID="GrdRequestArchive" runat="server" OnDataSourceRequested="GrdRequestArchive_DataSourceRequested" OnRowDataBound="GrdRequestArchive_RowDataBound" />
<web:MainCls ID="_mc" runat="server" />
</div>
