<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Login" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="Form1" runat="server">
    </form>
</body>
</html>
