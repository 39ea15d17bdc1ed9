<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.FixedDimensions.FixedWidthAndHeight.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Fixed Width and Height</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Fixed Width and Height</h1>
    <p>The grid is 500 by 250 pixels and scrolls its rows.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" Width="500px" Height="250px" />
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
