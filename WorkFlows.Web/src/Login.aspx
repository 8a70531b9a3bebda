<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Login" %>
<%@ Register Src="~/UC/BottomLogo.ascx" TagPrefix="uc" TagName="BottomLogo" %>
<%@ Register Src="~/UC/Login.ascx" TagPrefix="uc" TagName="Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="Form1" runat="server">
        <uc:Login ID="login1" runat="server" />
        <uc:BottomLogo ID="bottomlogo1" runat="server" />
    </form>
</body>
</html>
