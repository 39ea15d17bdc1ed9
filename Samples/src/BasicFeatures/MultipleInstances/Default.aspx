<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.BasicFeatures.MultipleInstances.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Multiple Instances</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Multiple Instances</h1>
    <p>Two menus on one page, each with its own layout file.</p>
    <wm:WebMenu ID="WebMenu1" runat="server" />
    <wm:WebMenu ID="WebMenu2" runat="server" style="left:200px;top:10px" />
    </form>
</body>
</html>
