<%@ Page language="c#" Codebehind="WebForm1.aspx.cs" AutoEventWireup="false" Inherits="brineno.WebForm1" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8"><title>登录</title></head>
<body>
<form id="Form1" method="post" runat="server">
  <h1><asp:Label id="Label1" runat="server">登录</asp:Label></h1>
  <p><asp:Label id="Label2" runat="server">用户名</asp:Label> <asp:TextBox id="TextBox1" runat="server" />
     <asp:Label id="Label3" runat="server" ForeColor="Red" /></p>
  <p><asp:Label id="Label5" runat="server">密码</asp:Label> <input id="Password1" type="password" runat="server">
     <asp:Label id="Label4" runat="server" ForeColor="Red" /></p>
  <p><asp:Label id="Label6" runat="server">用户类型</asp:Label>
     <asp:DropDownList id="userkindList1" runat="server">
       <asp:ListItem Value="admin">管理员</asp:ListItem>
       <asp:ListItem Value="user">用户</asp:ListItem>
     </asp:DropDownList>
     <asp:Label id="Label10" runat="server" ForeColor="Red" /></p>
  <p><asp:Button id="Button1" runat="server" Text="登录" /> <asp:Button id="Button2" runat="server" Text="取消" /></p>
  <p><asp:Label id="Label7" runat="server" /><asp:Label id="Label8" runat="server" /><asp:Label id="Label9" runat="server" /></p>
</form>
</body>
</html>
