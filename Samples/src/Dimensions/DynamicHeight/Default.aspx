<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Dimensions.DynamicHeight.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Dynamic Height</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Dynamic Height</h1>
    <p>The buttons change the height of the panel bar from client script.</p>
    <p><input type="button" value="250 pixels" onclick="cspbSetHeight(250)" /> <input type="button" value="500 pixels" onclick="cspbSetHeight(500)" /></p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
