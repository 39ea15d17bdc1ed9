<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.ExpandMode.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Expand Mode</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Expand Mode</h1>
    <p>The expand mode decides whether one group or several groups are open at a time.</p>
    <p><a href="Default.aspx">Mode from the layout file</a> | <a href="Default.aspx?expandmode=1">Expand single</a> | <a href="Default.aspx?expandmode=2">Expand multiple</a></p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
