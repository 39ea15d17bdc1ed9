<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.FixedDimensions.FixedHeight.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Fixed Height</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Fixed Height</h1>
    <p>The grid is 250 pixels high and scrolls its rows.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" Height="250px" />
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
