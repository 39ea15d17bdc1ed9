<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.ScrollMode.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Scroll Mode</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Scroll Mode</h1>
    <p>A group with more items than fit scrolls with custom scroll images or with the built-in scroll bar.</p>
    <p><a href="Default.aspx">Scroll images on click (layout file)</a> | <a href="Default.aspx?scrollmode=1">Built-in scroll bar</a> | <a href="Default.aspx?scrollmode=2">Scroll images on mouse over</a></p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
