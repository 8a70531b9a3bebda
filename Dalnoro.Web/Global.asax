<%@ Application Codebehind="Global.asax.cs" Inherits="Dalnoro.Web.MvcApplication" Language="C#" %>
