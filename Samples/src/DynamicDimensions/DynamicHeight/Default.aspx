<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.DynamicDimensions.DynamicHeight.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Dynamic Height</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Dynamic Height</h1>
    <p>The grid takes the height of the box it sits in, which follows the window's height.</p>
    <div style="width:80vw;height:60vh;">
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" Height="100%" />
    </div>
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
