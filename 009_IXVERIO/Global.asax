<%@ Application Codebehind="Global.asax.cs" Inherits="IXVERIO.Global" Language="C#" %>
