<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Orientations.IconPosition.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Icon Position</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Icon Position</h1>
    <p>Item icons sit above, left of or right of the item text.</p>
    <p><a href="Default.aspx">Layout file</a> | <a href="Default.aspx?iconposition=1">Center</a> | <a href="Default.aspx?iconposition=2">Left</a> | <a href="Default.aspx?iconposition=3">Right</a></p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
