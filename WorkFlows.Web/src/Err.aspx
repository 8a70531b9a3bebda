<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Err" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="Lbl_Title" runat="server" />
        <asp:Label ID="Lbl_ErrorViewer" runat="server" />
        <asp:Label ID="Lbl_SystemVersion" runat="server" />
        <asp:Label ID="Lbl_ErrorDate" runat="server" />
        <asp:Label ID="Lbl_ErrorTime" runat="server" />
        <asp:Label ID="Lbl_ErrorTypeName" runat="server" />
        <asp:Label ID="Lbl_ErrorSource" runat="server" />
        <asp:Label ID="Lbl_ErrorType" runat="server" />
        <asp:Label ID="Lbl_ErrorName" runat="server" />
        <asp:Label ID="Lbl_ErrorMessageEng" runat="server" />
        <asp:TextBox ID="Txt_ErrorDetail" runat="server" />
        <web:MainCls ID="_mc" runat="server" />
    </form>
</body>
</html>
