<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.src.ReadImage" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <web:MainCls ID="_mc" runat="server" />
    </form>
</body>
</html>
