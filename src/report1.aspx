<%@ Page language="c#" Codebehind="report1.aspx.cs" AutoEventWireup="false" Inherits="brineno.report1" %>
<%@ Register TagPrefix="cr" Namespace="CrystalDecisions.Web" Assembly="CrystalDecisions" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>report1</title></head>
<body>
<form id="Form1" method="post" runat="server">
  <cr:CrystalReportViewer id="CrystalReportViewer1" runat="server" ReportSource="<%# new brineno.CachedCrystalReport1() %>" />
</form>
</body>
</html>
