<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Body.aspx.cs" Inherits="Samples.Dimensions.AutoSizeToFrame.Body" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>Auto Size To Frame</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>Auto Size To Frame</h1>
    <p>Resize the window: the panel bar in the left frame follows the height of its frame.</p>

    </form>
</body>
</html>
