<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.ToolBarMode.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Tool Bar Mode</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Tool Bar Mode</h1>
    <p>The menu bar shows icon buttons that act at once instead of opening groups.</p>
    <p id="status">No tool clicked yet.</p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
