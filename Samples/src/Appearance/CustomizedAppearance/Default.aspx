<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.CustomizedAppearance.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Customized Appearance</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Customized Appearance</h1>
    <p>The grid edits its own look: its colours, border and font are set in the page and can be changed here.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" BackColor="#F7EFE0" ForeColor="#5A3E00" BorderColor="#9C6500" BorderStyle="Solid" BorderWidth="2px" Font-Names="Georgia,serif" Font-Size="10pt" />
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
