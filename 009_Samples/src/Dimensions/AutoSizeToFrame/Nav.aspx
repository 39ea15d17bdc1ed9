<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Nav.aspx.cs" Inherits="Samples.Dimensions.AutoSizeToFrame.Nav" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Auto Size To Frame</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Auto Size To Frame</h1>
    <p>The panel bar fills the height of its frame.</p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
