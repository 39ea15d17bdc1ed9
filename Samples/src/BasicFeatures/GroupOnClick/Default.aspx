<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.GroupOnClick.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Group OnClick</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Group OnClick</h1>
    <p>Each group runs its own client script when its button is clicked.</p>
    <p id="status">No group clicked yet.</p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
