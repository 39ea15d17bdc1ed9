<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.CustomHtmlContent.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Custom HTML Content</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Custom HTML Content</h1>
    <p>Groups can carry HTML of their own above and below their items.</p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    </form>
</body>
</html>
