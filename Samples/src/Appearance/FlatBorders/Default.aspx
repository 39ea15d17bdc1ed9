<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.FlatBorders.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Flat Borders</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Flat Borders</h1>
    <p>The control and its buttons are drawn with flat one-pixel borders in a single colour.</p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
