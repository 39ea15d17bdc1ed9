<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Nav.aspx.cs" Inherits="Samples.Dimensions.AutoSizeToFrame.Nav" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Auto Size To Frame</title>
    <style type="text/css">html, body, form { height: 100%; margin: 0; }</style>
</head>
<body>
    <form id="form1" runat="server">
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
