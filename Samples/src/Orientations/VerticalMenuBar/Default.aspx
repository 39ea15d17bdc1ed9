<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Orientations.VerticalMenuBar.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Vertical Menu Bar</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Vertical Menu Bar</h1>
    <p>The menu bar lays its buttons out from top to bottom, and groups open beside it.</p>
    <div style="width:180px"><wm:WebMenu ID="WebMenu1" runat="server" /></div>
    </form>
</body>
</html>
