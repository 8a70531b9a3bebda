<%@ Application Inherits="SelleZo.CollectMonitoring.WebApiApplication" Language="C#" %>
