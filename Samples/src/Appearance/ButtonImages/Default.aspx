<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.ButtonImages.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>PanelBar: Button Images</title>
</head>
<body>
    <form id="form1" runat="server">
    <h1>PanelBar: Button Images</h1>
    <p>Each group button shows an image beside its caption.</p>
    <pb:PanelBar ID="PanelBar1" runat="server" />
    </form>
</body>
</html>
