<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="Samples.UsageTechniques.SingleInstanceCache.Default" %>
<!DOCTYPE html>
<html>
<head id="head1" runat="server">
    <title>WebMenu: Single Instance Cache</title>
</head>
<body style="padding-top:30px">
    <form id="form1" runat="server">
    <h1>WebMenu: Single Instance Cache</h1>
    <p>The menu comes from a script the browser caches: the style, the library and the menu in one file.</p>
    <script type="text/javascript" src="MyControl.aspx"></script>
    </form>
</body>
</html>
