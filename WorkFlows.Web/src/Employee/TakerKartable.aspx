<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Employee.TakerKartable" MasterPageFile="~/MasterPageWF.master" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Employee/UC/TakerKartable.ascx" TagPrefix="uc" TagName="TakerKartable" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
        <uc:TakerKartable ID="TakerKartable1" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
</asp:Content>
