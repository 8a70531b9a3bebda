<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.Admin.UC.ucLimitManager" %>
<%@ Register Assembly="WorkFlows.Web" Namespace="AjaxControlToolkit" TagPrefix="ajaxco" %>
<div>
<tr id="trInfo" runat="server"></tr>
<tr id="tr11" runat="server"></tr>
<asp:Label ID="Lbl_REsteh" runat="server" />
<asp:TextBox ID="Edit_REsteh" runat="server" />
<asp:TextBox ID="Edit_REsteh_M" runat="server" />
<tr id="tr12" runat="server"></tr>
<asp:Label ID="Lbl_RBA" runat="server" />
<asp:TextBox ID="Edit_RBA" runat="server" />
<asp:TextBox ID="Edit_RBA_M" runat="server" />
<tr id="tr13" runat="server"></tr>
<asp:Label ID="Lbl_RBH" runat="server" />
<asp:TextBox ID="Edit_RBH" runat="server" />
<asp:TextBox ID="Edit_RBH_M" runat="server" />
<tr id="tr14" runat="server"></tr>
<asp:Label ID="Lbl_REste" runat="server" />
<asp:TextBox ID="Edit_REste" runat="server" />
<asp:TextBox ID="Edit_REste_M" runat="server" />
<tr id="tr15" runat="server"></tr>
<asp:Label ID="Lbl_RBim" runat="server" />
<asp:TextBox ID="Edit_RBim" runat="server" />
<asp:TextBox ID="Edit_RBim_M" runat="server" />
<tr id="tr16" runat="server"></tr>
<asp:Label ID="Lbl_RZa" runat="server" />
<asp:TextBox ID="Edit_RZa" runat="server" />
<asp:TextBox ID="Edit_RZa_M" runat="server" />
<tr id="tr22" runat="server"></tr>
<asp:Label ID="Lbl_RMa2" runat="server" />
<asp:TextBox ID="Edit_RMa2" runat="server" />
<asp:TextBox ID="Edit_RMa2_M" runat="server" />
<tr id="tr21" runat="server"></tr>
<asp:Label ID="Lbl_RMa1" runat="server" />
<asp:TextBox ID="Edit_RMa1" runat="server" />
<asp:TextBox ID="Edit_RMa1_M" runat="server" />
<tr id="tr23" runat="server"></tr>
<asp:Label ID="Lbl_RMa3" runat="server" />
<asp:TextBox ID="Edit_RMa3" runat="server" />
<asp:TextBox ID="Edit_RMa3_M" runat="server" />
<tr id="tr7" runat="server"></tr>
<asp:Label ID="Lbl_InOut" runat="server" />
<asp:TextBox ID="Edit_InOut" runat="server" />
<ajaxco:MaskedEditExtender ID="Edit_InOut_MaskedEditExtender" runat="server" />
<asp:TextBox ID="Edit_InOut_M" runat="server" />
<tr id="tr1" runat="server"></tr>
<asp:Label ID="Lbl_SEsteh" runat="server" />
<asp:TextBox ID="Edit_SEsteh" runat="server" />
<ajaxco:MaskedEditExtender ID="Edit_SEsteh_MaskedEditExtender" runat="server" />
<asp:TextBox ID="Edit_SEsteh_M" runat="server" />
<tr id="tr2" runat="server"></tr>
<asp:Label ID="Lbl_SBa" runat="server" />
<asp:TextBox ID="Edit_SBa" runat="server" />
<ajaxco:MaskedEditExtender ID="Edit_SBa_MaskedEditExtender" runat="server" />
<asp:TextBox ID="Edit_SBa_M" runat="server" />
<tr id="tr3" runat="server"></tr>
<asp:Label ID="Lbl_SBh" runat="server" />
<asp:TextBox ID="Edit_SBh" runat="server" />
<ajaxco:MaskedEditExtender ID="Edit_SBh_MaskedEditExtender" runat="server" />
<asp:TextBox ID="Edit_SBh_M" runat="server" />
<tr id="tr4" runat="server"></tr>
<asp:Label ID="Lbl_SMa" runat="server" />
<asp:TextBox ID="Edit_SMa" runat="server" />
<ajaxco:MaskedEditExtender ID="Edit_SMa_MaskedEditExtender" runat="server" />
<asp:TextBox ID="Edit_SMa_M" runat="server" />
<tr id="tr5" runat="server"></tr>
<asp:Label ID="Lbl_SEz" runat="server" />
<asp:TextBox ID="Edit_SEz" runat="server" />
<ajaxco:MaskedEditExtender ID="Edit_SEz_MaskedEditExtender" runat="server" />
<asp:TextBox ID="Edit_SEz_M" runat="server" />
<tr id="tr8" runat="server"></tr>
<asp:Label ID="Lbl_SEzOut" runat="server" />
<asp:TextBox ID="Edit_SEzOut" runat="server" />
<ajaxco:MaskedEditExtender ID="MaskedEditExtender1" runat="server" />
<asp:TextBox ID="Edit_SEzOut_M" runat="server" />
<tr id="tr9" runat="server"></tr>
<asp:Label ID="Lbl_RSIncDec" runat="server" />
<asp:TextBox ID="Edit_RSIncDec" runat="server" />
<asp:TextBox ID="Edit_RSIncDec_M" runat="server" />
<tr id="tr6" runat="server"></tr>
<asp:Label ID="Lbl_SIO" runat="server" />
<asp:CheckBox ID="Edit_SIO" runat="server" />
<asp:TextBox ID="Edit_SIO_M" runat="server" />
<tr id="tr32" runat="server"></tr>
<asp:Label ID="Lbl_SHR" runat="server" />
<asp:CheckBox ID="Edit_SHR" runat="server" />
<asp:TextBox ID="Edit_SHR_M" runat="server" />
</div>
