<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.UsageTechniques.MultipleInstanceCache.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Multiple Instance Cache</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Multiple Instance Cache</h1>
    <p>Two menus come from two cached scripts that share one cached library.</p>
    <script type="text/javascript" src="webmenu.js"></script>
    <script type="text/javascript" src="Control1.aspx"></script>
    <div style="width:180px"><script type="text/javascript" src="Control2.aspx"></script></div>
    </form>
</body>
</html>
