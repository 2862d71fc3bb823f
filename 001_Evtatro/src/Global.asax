<%@ Application Codebehind="Global.asax.cs" Inherits="Evtatro.MvcApplication" Language="C#" %>
