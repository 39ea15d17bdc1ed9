<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.PermanentDockMenuBar.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Permanent Dock Menu Bar</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Permanent Dock Menu Bar</h1>
    <p>The menu bar stays docked at the top of the window while the page scrolls.</p>
    <div style="height:2000px"></div>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
