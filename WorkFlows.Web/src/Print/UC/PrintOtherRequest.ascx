<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Print.UC.PrintOtherRequest" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<asp:Image ID="imgLogoOther" runat="server" />
<asp:Label ID="lblOtherTitle" runat="server" />
<asp:Label ID="lblOtherSubmitDate" runat="server" />
<asp:Label ID="lblOtherRequestId" runat="server" />
<asp:Label ID="lblOtherCompnay" runat="server" />
<asp:Label ID="lblOtherSection" runat="server" />
<td id="tdContent" runat="server"></td>
<asp:Label ID="lblOtherDescription" runat="server" />
<asp:Label ID="lblOtherEmpFullName" runat="server" />
<asp:Image ID="imgOtherSignatureEmp" runat="server" />
<asp:Label ID="lblOtherApprovalTitle" runat="server" />
<asp:Label ID="lblOtherApprovalDate" runat="server" />
<asp:Label ID="lblOtherManagerFullName" runat="server" />
<asp:Image ID="imgOtherSignatureManager" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
