<%@ Control Language="C#" AutoEventWireup="true" Inherits="WorkFlows.Web.UC.LeftLogo" %>
<div>

</div>
