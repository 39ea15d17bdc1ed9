<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.MultipleColors.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Multiple Colors</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Multiple Colors</h1>
    <p>Each group of the menu has its own background and highlight colour.</p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
