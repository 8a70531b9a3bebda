<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.imageUploadControl" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="WorkFlows.Web" TagPrefix="web" %>
<div>
<tr id="trShowPreview" runat="server"></tr>
<asp:HyperLink ID="imgUploaded" runat="server" />
<asp:ListBox ID="AttList" runat="server" />
<tr id="trUpload" runat="server"></tr>
<asp:FileUpload ID="EditAttachment" runat="server" />
<asp:Button ID="btnUpload" runat="server" OnClick="btnUpload_Click" />
<tr id="trWarning" runat="server"></tr>
<asp:Label ID="lblImageName" runat="server" />
<asp:Label ID="lblMessage" runat="server" />
<web:MainCls ID="_mc" runat="server" />
</div>
