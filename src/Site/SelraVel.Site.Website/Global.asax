<%@ Application Codebehind="Global.asax.cs" Inherits="SelraVel.Site.Presentation.Global" Language="C#" %>
