<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Body.aspx.cs" Inherits="Samples.Dimensions.AutoSizeToFrame.Body" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>Auto Size To Frame</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Auto Size To Frame</h1>
    <p>The panel bar in the left frame fills the height of its frame. Resize the window: it follows.</p>

    </form>
</body>
</html>
