<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.NotAccess" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <asp:Label ID="lblMSG" runat="server" />
    </form>
</body>
</html>
