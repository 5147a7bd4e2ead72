<%@ Application Codebehind="Global.asax.cs" Inherits="TELVILIN.WebApiApplication" Language="C#" %>
