<%@ Application Language="C#" Inherits="WorkFlows.Web.Global" %>
