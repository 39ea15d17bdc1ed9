<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Orientations.HorizontalPopup.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Horizontal Popup</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Horizontal Popup</h1>
    <p>A vertical menu bar whose groups open below their buttons.</p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
