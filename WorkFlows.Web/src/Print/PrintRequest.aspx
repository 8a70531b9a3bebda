<%@ Page Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Print.PrintRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<%@ Register Src="~/Print/UC/PrintDailyDutyRequest.ascx" TagPrefix="uc" TagName="PrintDailyDutyRequest" %>
<%@ Register Src="~/Print/UC/PrintDailyLeaveRequest.ascx" TagPrefix="uc" TagName="PrintDailyLeaveRequest" %>
<%@ Register Src="~/Print/UC/PrintOtherRequest.ascx" TagPrefix="uc" TagName="PrintOtherRequest" %>
<%@ Register Src="~/Print/UC/PrintTimeRequest.ascx" TagPrefix="uc" TagName="PrintTimeRequest" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
    <form id="form1" runat="server">
        <div id="DivPrint" runat="server">
            <uc:PrintDailyDutyRequest ID="PrintDailyDuty1" runat="server" />
            <uc:PrintDailyLeaveRequest ID="PrintDailyLeave1" runat="server" />
            <uc:PrintOtherRequest ID="PrintOther1" runat="server" />
            <uc:PrintTimeRequest ID="PrintTimeRequest1" runat="server" />
            <div id="divMoveUp" runat="server"></div>
            <asp:DataList ID="dtlistSignature" runat="server" />
        </div>
        <asp:ImageButton ID="btnPrint" runat="server" />
        <asp:ImageButton ID="btnExportToPDF" runat="server" OnClick="btnExportToPDF_Click" />
        <web:MainCls ID="_mc" runat="server" />
    </form>
</body>
</html>
