<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.FixedDimensions.FixedWidth.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Fixed Width</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Fixed Width</h1>
    <p>The grid is 500 pixels wide.</p>
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" Width="500px" />
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
