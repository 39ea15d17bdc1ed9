<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.Orientations.HorizontalPopup.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Horizontal Popup</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Horizontal Popup</h1>
    <p>A vertical menu bar whose groups open beside it with their items in a row; sub-groups open below their items.</p>
    <div style="width:180px"><wm:WebMenu ID="WebMenu1" runat="server" /></div>
    </form>
</body>
</html>
