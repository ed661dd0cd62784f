<%@ Page language="c#" Codebehind="Websource.aspx.cs" AutoEventWireup="false" Inherits="brineno.Websource" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>Websource</title></head>
<body>
<form id="Form1" method="post" runat="server">
  <table id="TABLE1" runat="server">
    <tr><td><asp:Label id="Label1" runat="server">Source</asp:Label></td>
        <td><asp:CheckBox id="checkbox1" runat="server" Text="1" /> <asp:CheckBox id="CheckBox2" runat="server" Text="2" /></td></tr>
    <tr><td><asp:Label id="Label2" runat="server" Visible="false">Field 1</asp:Label></td>
        <td><asp:TextBox id="TextBox1" runat="server" Visible="false" /></td></tr>
    <tr><td><asp:Label id="Label3" runat="server" Visible="false">Field 2</asp:Label></td>
        <td><asp:TextBox id="TextBox2" runat="server" Visible="false" /></td></tr>
  </table>
  <input id="Button1" type="button" value="More" runat="server">
  <input id="Submit1" type="submit" value="Submit" runat="server">
</form>
</body>
</html>
