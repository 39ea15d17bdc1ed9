<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Appearance.WindowsStyle.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Windows Style</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Windows Style</h1>
    <p>The menu drawn in the grey, bevelled style of classic desktop menus.</p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
