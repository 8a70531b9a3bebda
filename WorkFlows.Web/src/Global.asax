<%@ Application Inherits="WorkFlows.Web.Global" Language="C#" %>
