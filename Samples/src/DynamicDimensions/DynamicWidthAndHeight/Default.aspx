<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.DynamicDimensions.DynamicWidthAndHeight.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebPropertyGrid: Dynamic Width and Height</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>WebPropertyGrid: Dynamic Width and Height</h1>
    <p>The grid fills the box it sits in, which follows the window's size.</p>
    <div style="width:80vw;height:60vh;">
    <wpg:WebPropertyGrid ID="WebPropertyGrid1" runat="server" Width="100%" Height="100%" />
    </div>
    <p><asp:Button ID="Button1" runat="server" Text="Apply" /></p>
    </form>
</body>
</html>
