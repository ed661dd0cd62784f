<%@ Application Codebehind="Global.asax.cs" Inherits="brineno.Global" %>
