<%@ Application Inherits="Dalnoro.ExternalServices.WebApiApplication" Language="C#" %>
